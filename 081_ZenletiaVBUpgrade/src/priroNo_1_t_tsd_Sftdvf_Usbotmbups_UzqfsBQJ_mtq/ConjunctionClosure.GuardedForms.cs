/*
 * Matches list-shaped expressions against fixed forms and returns a Flowable stream of Frames,
 * where each Frame holds one set of bindings and KStream.theEmptyStream means no match. Each
 * functor check (wfeFunctorCheckExpression) strips a form down to its argument list, and the next
 * method binds arguments to catalog symbols with addBinding and passes the frame on. List loops
 * keep a single frame while each step yields one. They switch to flatmap or interleave with tagged
 * GenericInternalFunction or GenericPromise objects when a step yields several frames or a later
 * alternative must stay open.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	
public partial class ConjunctionClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Consumes leading RenamesTo forms, threading one frame through them. At the first other
	/// element, EvaluateRest skips that element and segment-matches the remainder, using the frame
	/// this method received rather than the threaded one. Reaching nil passes nil to EvaluateRest,
	/// so a list made only of RenamesTo forms yields the empty stream.
	/// </summary>
	public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable frames = null;
		Frame currentFrame = cframe;
		while (!(exp == Compound.nil))
		{
			if ((frames = EvaluateOperand(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (frames.isSingletonStream())
				{
					currentFrame = (Frame) frames.getHead();
				}
				else
				{
					// With several frames, flatmap joins the streams from a
					// GenericInternalFunction tagged 30 that holds the remaining elements.
					return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, exp, iseg, env, globals));
				}
			}
			else
			{
				return EvaluateRest(exp, cframe, env, globals);
			}
		}
		return EvaluateRest(exp, cframe, env, globals);
	}
	
	public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return EvaluateFunctorForm(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Drops exp.car and starts segment matching on the rest with an empty segment, whose start and
	/// end are the same. Empty input yields the empty stream.
	/// </summary>
	public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSegmentAndEvaluate(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Looks for a split where a segment runs from iseg up to exp, Name binds the element at exp,
	/// and the next element is an ArgList form. Example: for [p, q, (ArgList 1 2)], the try at p
	/// fails because q is not ArgList. The segment then widens to [p], and the match gives
	/// TypeSym=[p], Name=q, Args=(1 2).
	/// </summary>
	public Flowable BindSegmentAndEvaluate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable frames = null;
		SegmentAtom theSegment = new SegmentAtom(iseg, exp);
		// The segment is bound once and then widened in place by setEnd, so each retry sees the
		// longer segment through this same binding.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSym, theSegment));
		while (!(exp == Compound.nil))
		{
			if ((frames = BindFirstAndEvaluateRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// A GenericPromise tagged 29 holds the position and the unbound startFrame, so
				// longer segments stay available as later interleaved alternatives.
				return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, exp, iseg, startFrame, env, globals));
			}
			else
			{
				exp = exp.cdr;
				theSegment.setEnd(exp);
			}
		}
		return BindFirstAndEvaluateRest(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Name to the first element and requires a second element that passes
	/// EvaluateCheckedForm. Each resulting frame continues with the elements after that through the
	/// function tagged 28. Fewer than two elements yields the empty stream.
	/// </summary>
	public Flowable BindFirstAndEvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil)
		{
			return EvaluateCheckedForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Succeeds only on a one-element list, binding IsPropOriginally to that element.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsPropOriginally, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts only an ArgList form, binding Args to a SegmentAtom that covers all of the form's
	/// arguments through to nil.
	/// </summary>
	public Flowable EvaluateCheckedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgList)) != null)
		{
			return EvaluateFormBody(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable EvaluateFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindBodySegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, new SegmentAtom(exp, Compound.nil)));
	}
	
	/// <summary>
	/// PassThroughFrame hands back its frame unchanged. The argument loop therefore only walks to
	/// nil, and any RenamesTo form yields the frame it was given, whatever its arguments.
	/// </summary>
	public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesTo)) != null)
		{
			return EvaluateArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return EvaluateArgumentList(exp, exp, cframe, env, globals);
	}
	
	public Flowable EvaluateArgumentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable frames = null;
		Frame currentFrame = cframe;
		while (!(exp == Compound.nil))
		{
			if ((frames = PassThroughFrame(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (frames.isSingletonStream())
				{
					currentFrame = (Frame) frames.getHead();
				}
				else
				{
					return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, exp, iseg, env, globals));
				}
			}
			else
			{
				return RequireEndOfList(exp, cframe, env, globals);
			}
		}
		return RequireEndOfList(exp, cframe, env, globals);
	}
	
	public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Sets IgnoreMember to Globals.TRUE and forces all solutions of that call. It then applies the
	/// value of VariantKeyword to an empty argument list with a null frame.
	/// </summary>
	public Flowable RunTopLevel(Environment env, Globals globals)
	{
		env.setVariable(SymbolCatalog.IgnoreMember, Globals.TRUE).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.VariantKeyword).apply(Compound.nil, null, globals);
	}
	
	/// <summary>
	/// Matches (Epair modName (Epair mapeo segment)), where each Epair must have exactly two
	/// arguments. ModName and Mapeo bind the first arguments, and the innermost second argument
	/// must be a SegmentAtom. Any other shape yields the empty stream.
	/// </summary>
	public Flowable EvaluateGuardedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
		{
			return BindGuardedFirstArgument(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable BindGuardedFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModName, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return EvaluateGuardedSecond(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable EvaluateGuardedSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
		{
			return BindGuardedSecondArgument(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable BindGuardedSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mapeo, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return EvaluateSegmentAtom(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Tests the runtime type rather than a functor, then passes on the list from segmentValue().
	/// </summary>
	public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (typeof(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).IsInstanceOfType(exp))
		{
			return EvaluateSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return EvaluateSegmentSequence(exp, exp, env, cframe, globals);
	}
	
	/// <summary>
	/// Searches for a start position where EvaluateAllSubforms succeeds. A GenericPromise tagged 25
	/// keeps later positions open. On failure, ReturnFrame returns the frame unchanged, so the
	/// search skips one element at a time. Example: for [x, (Epair a b)], the try at x fails, and
	/// the try at the next element binds ModNameDef=a, TypeSym=b.
	/// </summary>
	public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
	{
		Flowable frames = null;
		Flowable cframeS = cframe;
		while (!(exp == Compound.nil))
		{
			if ((frames = EvaluateAllSubforms(exp, (Frame) cframeS, env, globals)) != KStream.theEmptyStream)
			{
				return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, exp, iseg, cframe, env, globals));
			}
			else
			{
				if ((cframeS = ReturnFrame(exp.car, (Frame) cframeS, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (cframeS.isSingletonStream())
					{
						cframeS = (Frame) cframeS.getHead();
					}
					else
					{
						return cframeS.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, exp, iseg, globals));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		// Here exp is nil, so this yields the empty stream.
		return EvaluateAllSubforms(exp, (Frame) cframeS, env, globals);
	}
	
	public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	/// <summary>
	/// The head must be a two-argument Epair form. Each frame it yields continues with the tail
	/// through the function tagged 23.
	/// </summary>
	public Flowable EvaluateAllSubforms(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return EvaluateListForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable EvaluateSequenceForm(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return EvaluateSequenceLoop(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// ReturnCurrentFrame returns its frame unchanged. The loop only walks the list, and
	/// ReturnFrameIfEnd returns the original frame at nil.
	/// </summary>
	public Flowable EvaluateSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable frames = null;
		Frame currentFrame = cframe;
		while (!(exp == Compound.nil))
		{
			if ((frames = ReturnCurrentFrame(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (frames.isSingletonStream())
				{
					currentFrame = (Frame) frames.getHead();
				}
				else
				{
					return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, exp, iseg, env, globals));
				}
			}
			else
			{
				return ReturnFrameIfEnd(exp, cframe, env, globals);
			}
		}
		return ReturnFrameIfEnd(exp, cframe, env, globals);
	}
	
	public Flowable ReturnCurrentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable EvaluateListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
		{
			return BindTwoArgumentForm(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Only exactly two elements match. The first binds to ModNameDef, the second to TypeSym, and
	/// the extended frame is the result.
	/// </summary>
	public Flowable BindTwoArgumentForm(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModNameDef, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSym, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
}
}
