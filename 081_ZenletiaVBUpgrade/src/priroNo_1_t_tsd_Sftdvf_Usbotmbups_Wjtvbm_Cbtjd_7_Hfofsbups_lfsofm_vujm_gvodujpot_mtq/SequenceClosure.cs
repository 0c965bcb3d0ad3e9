/*
 * Two closure types run small pattern-matching procedures chosen by an integer id. apply passes
 * the argument list to that id's matcher, which returns either a frame of bindings or
 * theEmptyStream, and on a match it evaluates the id's body in the captured environment adjoined
 * with that frame. ConditionalClosure's matchers test for a single argument or for FALSE, and its
 * bodies return FALSE, call ResArrow or call PercentFalse. SequenceClosure id 0 binds SSymbol to a
 * leading segment and Params to the remaining arguments, then passes a fresh id 1 closure and S to
 * MapSegment and that result to SegmentFlatten; id 1 calls ResArrow on its argument followed by
 * Params. Steps chained onto streams resume through GenericInternalFunction, whose labels route
 * back into SequenceClosure.call, and when nothing matches both apply methods share one fallback
 * on exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq{
	/// <summary>
	/// The closure picks its behavior from closureid. apply pairs each id from 0 to 3 with one
	/// matcher and one body, and the body runs in this.env extended by the frame the matcher built.
	/// </summary>
	[System.SerializableAttribute()]
	public class ConditionalClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses which matcher and body pair apply runs. Only ids 0 to 3 have a case, and getcopy
		/// carries the id over unchanged.
		/// </summary>
		public int closureid=0;


		/// <summary>
		/// The base constructor keeps env as this.env, which every body's environment is built
		/// from. The globals argument is not stored, and getcopy passes null for it.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid=cid;
		}


		/// <summary>
		/// Matches only an argument list of exactly one element, returning a new frame that binds
		/// XSymbol to that element. Any other shape returns theEmptyStream, which apply reads as no
		/// match. Example: (7) gives a frame with XSymbol bound to 7, while () and (7 8) give
		/// theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Read through the negation, this holds when the list is non-empty and its tail is
			// nil, i.e. there is exactly one argument.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 3. It ignores the bound value, so any one-argument call of an id 3 closure
		/// yields Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return Globals.FALSE;

		}


		/// <summary>
		/// Same one-element matcher as BindCondition, used by id 2. It binds XSymbol so that
		/// ApplyToNil can read the argument back.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConsequent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 2. It looks up ResArrow in the adjoined environment and applies it to a
		/// one-element list built by crossCons of XSymbol's value onto Compound.nil, with null as
		/// exp. Example: for argument 7 the call receives the list (7).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.ResArrow).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// One-element matcher for id 1, giving the same frame as BindCondition for the same input.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 1. It makes the same ResArrow call as ApplyToNil, so ids 1 and 2 return the
		/// same result for the same argument and environment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToNilAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.ResArrow).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// Matches only a one-element list whose element equalp Globals.FALSE. The frame returned
		/// holds no bindings, so the body sees just this.env. Example: (FALSE) matches, while
		/// (TRUE), () and (FALSE FALSE) give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The || chain short-circuits, so exp.car is read only after the list has been shown
			// to be non-empty with a nil tail.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 0. It applies whatever PercentFalse is bound to in env to an empty argument
		/// list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.PercentFalse).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// Runs the matcher for closureid on args. On a match, match.getHead() is the frame
		/// adjoined to this.env to form the body's environment. exp is read only when the match
		/// fails.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable     result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable     match = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

			// Ids 1, 2 and 3 share the one-element shape test, while id 0 additionally needs the
			// element to be FALSE.
			switch (this.closureid)
			{
				case 3:
					match = BindCondition(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ReturnFalse((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 2:
					match = BindConsequent(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyToNil((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 1:
					match = BindAlternative(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyToNilAlt((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 0:
					match = CheckNotFalse(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyDefault((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
			}

			// Fallback shared by all ids when the matcher returns theEmptyStream. A CallXOperator
			// exp gives theEmptyStream, a SymbolAtom exp is returned unchanged, and any other exp
			// raises OutOfTheLanguageException.
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperator)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// The unmatched symbol is handed back as the call's value instead of being
					// evaluated.
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp);
				}
				else
				{
					// Any exp that is neither CallXOperator nor a symbol aborts the call with this
					// exception.
					throw new OutOfTheLanguageException((Sexp)(exp));
				}

			}
			return result;

		}


		/// <summary>
		/// Returns a closure with the same id whose captured environment is env instead of
		/// this.env.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env)
		{

			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(new ConditionalClosure(closureid, env, null));

		}


	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq{

	/// <summary>
	/// Dispatched by closureid like ConditionalClosure. It also overrides call, which resumes the
	/// two continuations created by BindSequence (label 0) and by apply's id 0 path (label 1).
	/// </summary>
	[System.SerializableAttribute()]
	public class SequenceClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The id 0 instance is built elsewhere. ApplyCombined builds id 1 instances over its own
		/// environment.
		/// </summary>
		public int closureid=0;


		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid=cid;
		}


		/// <summary>
		/// Matches only a one-element list whose element equalp Globals.TRUE, returning a frame
		/// with no bindings. Example: (TRUE) matches, while (FALSE) or (TRUE TRUE) give
		/// theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 3. It applies the value bound to PercentTrue in env to an empty argument
		/// list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLoopVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.PercentTrue).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// Matcher for id 2. It needs exactly one argument for which AMHelper.isType with RLiteral
		/// returns true, and then binds XSymbol to that argument. A failed type test returns
		/// theEmptyStream, just like a wrong list shape.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfNotType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The type test uses the env passed in, which apply sets to this.env rather than
				// an adjoined environment.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.RLiteral, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))
				{
					frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				}
				else
				{
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				// Reached only after the binding has been added, so a returned frame always
				// carries XSymbol.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 2. It returns the bound argument itself, so an argument passing the RLiteral
		/// test comes back unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.XSymbol);

		}


		/// <summary>
		/// Matcher for id 0. It needs a non-empty list whose first element is a SegmentAtom, and
		/// the tail is not checked, so any number of further arguments is accepted. The head yields
		/// the SSymbol binding, and a continuation adds the Params binding for the tail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// An empty argument list stops here with theEmptyStream, before exp.car or exp.cdr is
			// read.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Starts from the empty PairFrame. A SegmentAtom head produces a frame binding
				// SSymbol, and any other head produces theEmptyStream.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable     next_s = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(FlattenSegment(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				SequenceClosure     cs = (SequenceClosure)(this);
				int     label = 0;
				// The order here must match call's case 0, which reads state[0] as the remaining
				// arguments, state[1] as env and state[2] as globals.
				object[]     callstate = {exp.cdr, env, globals};

				// Label 0 routes to call's case 0, which gets the frame from next_s as arg and
				// extends it with Params bound to exp.cdr.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(next_s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cs, label, callstate)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Binds Params to the arguments after the head segment by delegating to AddSegmentBinding.
		/// Example: with three arguments, Params holds a segment of the last two, and with one
		/// argument it holds a segment of nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return AddSegmentBinding(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);

		}


		/// <summary>
		/// Wraps exp in a new SegmentAtom with a nil tail and adds it under Params. Assigning
		/// cframe only changes the local parameter, and the extended frame is what is returned.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));

		}


		/// <summary>
		/// Only a SegmentAtom argument goes on. Its segmentValue(), the list the segment holds,
		/// becomes the input to BindSegmentValue.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlattenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Delegates to BindSegmentPart, passing exp as both list arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return BindSegmentPart(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);

		}


		/// <summary>
		/// Binds SSymbol to a new SegmentAtom wrapping exp with a nil tail, so S carries the head
		/// segment's contents as a segment again.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));

		}


		/// <summary>
		/// Body for id 0. It runs in an environment holding both S and Params. It builds an id 1
		/// closure over that same environment, so the closure can see Params, applies MapSegment's
		/// value to the list (closure, S), and passes that result as the only argument to
		/// SegmentFlatten's value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombined(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			// Reading inside out: crossCons builds (closure S) for MapSegment, its result is
			// crossConsed onto nil for SegmentFlatten, and both calls pass null as exp.
			return env.lookupVariable(WellKnownSymbols.SegmentFlatten).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SequenceClosure(1, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.SSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// Matcher for id 1, taking exactly one argument. Instances come from ApplyCombined, so
		/// their this.env already holds the Params of the id 0 call that created them.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame     frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}


		/// <summary>
		/// Body for id 1. It applies ResArrow to a list whose head is XSymbol's value and whose
		/// tail comes from crossAppend of the Params segment onto nil. Example: with x bound to a
		/// and Params holding a segment of (1 2), ResArrow receives a list starting with a,
		/// followed by what crossAppend produces from that segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendedSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			return env.lookupVariable(WellKnownSymbols.ResArrow).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

		}


		/// <summary>
		/// Continuation entry used by GenericInternalFunction: label selects the step and state
		/// holds what its creator packed. Case 0 treats arg as a frame, and case 1 takes the frame
		/// from arg.getHead().
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable     result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

			switch (label)
			{
				case 1:
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult. That field is shared by every
					// InternalFunction user, so it is set right before ApplyCombined reads it.
					// state[0] is the globals packed by apply's id 0 path.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyCombined((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 0:
					// Unpacks the callstate built in BindSequence, with arg being the frame that
					// carries the SSymbol binding.
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
			}

			return result;

		}


		/// <summary>
		/// Works like ConditionalClosure.apply, except that id 0's match is the stream from
		/// BindSequence and that id can defer its body onto that stream.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable     result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable     match = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

			// Ids 1, 2 and 3 test a single argument, and id 0 tests for a leading segment followed
			// by any number of further arguments.
			switch (this.closureid)
			{
				case 1:
					match = BindArgumentFrame(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyAppendedSegments((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 3:
					match = CheckNotTrue(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyLoopVariable((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 2:
					match = BindIfNotType(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(LookupBoundValue((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;
				case 0:
					match = BindSequence(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// id 0 takes one of two paths. An ordinary call runs ApplyCombined at once
						// on match.getHead(). A CallXOperator call instead chains the body onto
						// the match stream through flatmap with label 1, which routes to call's
						// case 1.
						if (exp != WellKnownSymbols.CallXOperator)
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyCombined((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable     fs = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(match);
							SequenceClosure     cs = (SequenceClosure)(this);
							int     label = 1;
							// Only globals is packed here, because call's case 1 rebuilds the
							// environment from this.env and the frame it receives.
							object[]     callstate = {globals};

							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cs, label, callstate)));
						}

					}
					break;
			}

			// The same fallback as ConditionalClosure applies when the matcher finds no match:
			// theEmptyStream for CallXOperator, the symbol itself for a SymbolAtom, and an
			// exception for anything else.
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperator)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp);
				}
				else
				{
					throw new OutOfTheLanguageException((Sexp)(exp));
				}

			}
			return result;

		}


		/// <summary>
		/// Returns a closure with the same id whose captured environment is env. globals is passed
		/// as null, and the constructor does not keep it.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env)
		{

			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(new SequenceClosure(closureid, env, null));

		}


	}
}
