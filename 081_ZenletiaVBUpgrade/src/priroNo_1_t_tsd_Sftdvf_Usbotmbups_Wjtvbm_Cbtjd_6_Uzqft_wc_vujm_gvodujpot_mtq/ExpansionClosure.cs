/*
 * Implements a closure whose apply picks one of four expansion rules by closureid. Each rule first
 * matches the argument list to build a binding frame, then evaluates a result in the closure's
 * environment adjoined with that frame, calling the Segment and SplitFlatGenerations values looked
 * up there. Rule 1 matches lazily: its stream steps are chained with flatmap and interleave, and
 * each continuation comes back into call with a numeric label and a state array that call unpacks.
 * When no frame matches, apply returns the empty stream for the CallXOperator marker, returns a
 * symbol exp unchanged, and throws otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[Serializable()]
	public class ExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply's switch runs, and getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but not stored.
		/// </summary>
		public ExpansionClosure(int cid, Environment env, Globals globals)
			:base(env)
		{
			closureid = cid;
		}

		public Flowable GuardSingleSegment(Compound exp, Environment env, Globals globals)
		{
			Frame nres = PairFrame.nil;
			// Only a one-element list can match, and only when that element is an empty
			// SegmentAtom; the returned frame has no bindings, and returning it rather than the
			// empty stream is what marks success.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				if (!((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty())) return KStream.theEmptyStream;
				else return nres;
			}
			return KStream.theEmptyStream;

		}

        
		public Flowable ApplyWithNullArgs(Environment env, Globals globals)
		{
			
			{
				// Calls Segment with no arguments and a null exp.
				return (env.lookupVariable(Symbols.Segment)).apply(Compound.nil, null, globals);
			}
			

		}

        
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame nres = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// Rule 2 binds Generations to the sole argument.
				nres = nres.addBinding(new Binding(Symbols.Generations, ((Sexp)(exp.car))));
				return nres;
			}
			return KStream.theEmptyStream;

		}

        
		public Flowable BuildAppendedResult(Environment env, Globals globals)
		{
			
			{
				// The list is Generations followed by two separate no-argument Segment results,
				// built by crossCons onto nil and joined with crossAppend, then passed to
				// SplitFlatGenerations.
				return (env.lookupVariable(Symbols.SplitFlatGenerations)).apply(env.lookupVariable(Symbols.Generations).crossAppend((env.lookupVariable(Symbols.Segment)).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(Symbols.Segment)).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			}
			

		}

        
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame nres = PairFrame.nil;
			
			{
				if (!(exp == Compound.nil))
				{
					// The first argument must be an Epair form; each frame it yields goes through
					// label 2 of call into EvaluateSegments, which searches the remaining
					// arguments.
					return (EvaluateFunctorExpression(exp.car, nres, env, globals)).flatmap(
							new GenericInternalFunction(this, 2, exp.cdr, env, globals));
				}
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The unextended frame is kept so the promise for a later split point can bind a fresh
			// Rest.
			Frame oldframe = cframe;
			Flowable nres = null;
			// Rest covers iseg from its start up to the current position, so it is empty on the
			// first pass.
			SegmentAtom _iseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Rest, _iseg));
			while (exp != Compound.nil)
			{
				// Each position is tried as a Decls segment followed by one Inits segment; on a
				// match its frames are interleaved with a promise, label 1, that resumes the
				// search one element later.
				if ((nres = FlatMapFirstArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return nres.interleave(
						new GenericPromise(this, 1, exp, iseg, oldframe, env, globals));
				}

				exp = exp.cdr;
				// setEnd is called on the object already bound to Rest, so Rest grows by the
				// skipped element. Example: for the remaining list (s1 s2 s3), the try at s1 fails
				// because two elements follow it; Rest then becomes (s1), and s2 and s3 are tried
				// as Decls and Inits.
				_iseg.setEnd(exp);
			}
			// The loop has run exp down to nil, so this yields the empty stream.
			return FlatMapFirstArgument(exp, cframe, env, globals);
		}

        
		public Flowable FlatMapFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Label 0 of call hands the rest of the list, with the frame holding Decls, to
				// EvaluateFirstTerm.
				return (EvaluateSegmentSexp(exp.car, cframe, env, globals)).flatmap(
						new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;

		}

		public Flowable EvaluateFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain, so Inits can only be the last argument.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return EvaluateSegmentAtom(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// An element that is not a SegmentAtom gives the empty stream.
				return EvaluateCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

        
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentArgument(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Inits is bound to a SegmentAtom that spans the whole segment value.
			return cframe = cframe.addBinding(new Binding(Symbols.Inits, new SegmentAtom(exp, Compound.nil)));

		}

        
		public Flowable EvaluateSegmentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// An element that is not a SegmentAtom gives the empty stream.
				return EvaluateSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

        
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Decls is bound to a SegmentAtom that spans the whole segment value.
			return cframe = cframe.addBinding(new Binding(Symbols.Decls, new SegmentAtom(exp, Compound.nil)));

		}

        
		public Flowable EvaluateFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null unless exp is an Epair form; the form's operands are then
			// taken from its cdr.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) == null))
			{
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

        
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything other than exactly two operands fails the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Declaration, ((Sexp)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Initialization, ((Sexp)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;

		}

		
		public Flowable BuildCrossAppendResult(Environment env, Globals globals)
		{
			
			{
				// The list is Rest, then Segment applied to Decls plus Declaration, then Segment
				// applied to Inits plus Initialization; the whole list goes to
				// SplitFlatGenerations.
				return (env.lookupVariable(Symbols.SplitFlatGenerations)).apply(env.lookupVariable(Symbols.Rest).crossAppend((env.lookupVariable(Symbols.Segment)).apply(env.lookupVariable(Symbols.Decls).crossAppend(env.lookupVariable(Symbols.Declaration).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(Symbols.Segment)).apply(env.lookupVariable(Symbols.Inits).crossAppend(env.lookupVariable(Symbols.Initialization).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			}
			

		}

        
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame nres = PairFrame.nil;
			// Rule 0 needs exactly two arguments.
			if (exp.Length() == 2)
			{
				nres = nres.addBinding(new Binding(Symbols.Declarations, ((Sexp)(exp.car))));
				exp = exp.cdr;
				nres = nres.addBinding(new Binding(Symbols.Initializations, ((Sexp)(exp.car))));
				exp = exp.cdr;
				return nres;
			}
			return KStream.theEmptyStream;

		}

		public Flowable ApplyPairCross(Environment env, Globals globals)
		{
			
			{
				// Segment receives the two-element list (Declarations Initializations).
				return (env.lookupVariable(Symbols.Segment)).apply((env.lookupVariable(Symbols.Declarations).crossCons((env.lookupVariable(Symbols.Initializations)).crossCons((Flowable)Compound.nil))), null, globals);
			}
			

		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable nres = null;
			if (label == 3)
			{
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before it is used.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return BuildCrossAppendResult(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			else
				if (label == 2)
				{

					// Label 2 state holds the remaining arguments, the environment and globals,
					// and arg is the frame from the Epair match.
					return EvaluateSegments((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
				}
				else
					if (label == 1)
					{

						// Label 1 state holds the current position, the full segment list, the
						// unextended frame, the environment and globals; arg is not read.
						return InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					}
					else
						if (label == 0)
						{

							// Label 0 state holds the list after Decls, the environment and
							// globals.
							return EvaluateFirstTerm((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
						}

			// A label other than 0 to 3 returns null.
			return nres;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable nres = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = GuardSingleSegment(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						nres = ApplyWithNullArgs(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = BindFirstArgument(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						nres = BuildAppendedResult(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = EvaluateSequence(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						// Without CallXOperator only the head frame is expanded; with it, every
						// frame is expanded through label 3 and the results are flattened.
						if (exp != Symbols.CallXOperator)
						{
							nres = BuildCrossAppendResult(env.adjoin((Frame)bindings.getHead()), globals);
						}
						else
						{
							nres = bindings.flatmap(new GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				case 0:
					bindings = BindPairArguments(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						nres = ApplyPairCross(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
			}
			// This fallback runs only when the chosen rule matched nothing.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					nres = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					nres = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return nres;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Globals is passed as null because the constructor ignores it.
			return new ExpansionClosure(closureid, env, null);
		}
	}
}
