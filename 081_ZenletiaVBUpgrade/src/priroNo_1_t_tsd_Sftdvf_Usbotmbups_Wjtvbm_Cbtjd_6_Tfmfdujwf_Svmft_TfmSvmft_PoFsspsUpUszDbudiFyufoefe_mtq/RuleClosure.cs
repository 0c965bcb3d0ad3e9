/*
 * Five rule closures share this class, and closureid picks one. apply matches the argument list
 * against that rule's pattern, building a Frame of symbol bindings. On success it evaluates the
 * rule's body in the closure environment adjoined with the first frame. Each matcher returns
 * either a Frame or KStream.theEmptyStream, and the empty stream marks failure. Rule 1 searches a
 * segment for each LabelKey form whose argument equals a bound label, so its steps are chained
 * lazily: flatmap and interleave pass captured state to GenericInternalFunction and
 * GenericPromise, which call back into call with a label naming the next step. Rule 3 hands a
 * rule-4 closure and a list to MapSegment, and rules 0 and 2 evaluate to FALSE and TRUE.
 */
using System;
using Zenletia;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq
{
	
	
	[Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: succeeds only on a list of exactly one element and binds it to
		/// LabelNames in a fresh frame; nil or a longer list gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			
			aframe = (Frame) PairFrame.nil;
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				aframe = aframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.LabelNames), (Flowable) exp.car));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 3 body: applies the MapSegment value to a new rule-4 closure over this environment,
		/// followed by the list bound to LabelNames.
		/// </summary>
		public Flowable ApplyWithCons(Environment env, Globals globals)
		{
			return env.lookupVariable(CodeSymbols.MapSegment).apply((new RuleClosure(4, env, globals)).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 4 pattern: the same one-element test as BindSingleArgument, but it binds LabelName.
		/// </summary>
		public Flowable BindSingleToken(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			
			aframe = (Frame) PairFrame.nil;
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				aframe = aframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.LabelName), (Flowable) exp.car));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Read inside out, GetVarNameFromLabel is applied to LabelName, and DefKey is applied to
		/// that name, the BooleanKey result and FALSE. Segment wraps the DefKey result, and
		/// DefListKey receives an empty Segment followed by that one.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			return env.lookupVariable(CodeSymbols.DefListKey).apply(env.lookupVariable(CodeSymbols.Segment).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.DefKey).apply(env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(CodeSymbols.BooleanKey).apply((Compound) Compound.nil, null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 2 pattern: needs exactly two elements, the first being an empty SegmentAtom, and
		/// binds the second to CatchCode; any other shape yields the empty stream.
		/// </summary>
		public Flowable BindSegmentPair(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			bool result;
			
			aframe = (Frame) PairFrame.nil;
			result = !(exp.Length() == 2);
			if (!result)
			{
				result = ((exp.car is SegmentAtom) && ((SegmentAtom) exp.car).isEmpty());
				if (!result)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					aframe = aframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.CatchCode), (Flowable) exp.car));
					exp = exp.cdr;
					return aframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Rule 1 entry: the first argument must be a non-empty segment whose head and rest
		/// MatchSegmentItem binds. Each frame it yields goes through call label 3 to
		/// MatchFirstElement with the remaining arguments.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			
			aframe = (Frame) PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return MatchSegmentItem(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3 continuation: the remaining arguments must be exactly one element, the segment
		/// that MatchElement searches.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				return MatchElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Searches the segment and then, through label 2, adds a CatchCode binding of the whole
		/// segment atom exp to every frame found.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowres;
			
			flowres = null;
			flowres = MatchSegmentAtom(exp, cframe, env, globals);
			return flowres.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		}
		
		public Flowable AddElementBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.CatchCode), (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A non-segment second argument fails the pattern.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp for a LabelKey form matching LabelName1. segvar is bound once as Segment1, and
		/// setEnd moves its end past each failed position. For example, with [a, b, (LabelKey L),
		/// c] and LabelName1 = L, the tries at a and b fail, Segment1 ends at the third element,
		/// and MatchTail binds Segment2 to [c].
		/// </summary>
		public Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame res;
			Flowable resf;
			SegmentAtom segvar;
			
			// res keeps the frame from before Segment1 is bound, so the resumed scan binds a fresh
			// segment atom instead of reusing this one, whose end was moved.
			res = cframe;
			resf = null;
			segvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.Segment1), (Flowable) segvar));
			while (exp != Compound.nil)
			{
				if ((resf = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first match at once and interleaves it with a promise (call
					// label 1) that resumes the scan one element later, so later occurrences are
					// found lazily.
					return resf.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, res, env, globals }));
				}
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// The loop only ends with exp nil, where MatchSequence yields the empty stream, so a
			// segment with no matching form fails.
			return MatchSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the head as the LabelKey form; on success, label 0 binds the elements after it as
		/// Segment2.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment2 runs from exp to the end of the list.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1;
			
			return cframe1 = cframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.Segment2), (Flowable) new SegmentAtom(exp, ((Compound) Compound.nil))));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not a LabelKey form; otherwise the
		/// form's argument list is checked.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeSymbols.LabelKey);
			if (exp != null)
			{
				return MatchEndOfSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a single argument that is equalp to the first value of LabelName1, bound
		/// earlier by MatchHeadAndRest, and returns the frame unchanged.
		/// </summary>
		public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil) || !cframe.getBinding(((SymbolAtom) CodeSymbols.LabelName1)).firstValue().equalp(exp.car))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchHeadAndRest(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the segment's first element to LabelName1 and the remainder to RestLabelNames; an
		/// empty segment fails.
		/// </summary>
		public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.LabelName1), (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1;
			
			return cframe1 = cframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.RestLabelNames), (Flowable) new SegmentAtom(exp, ((Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Rule 1 body: applies OnErrorLabelsMatch to a Segment of the remaining label names,
		/// followed by CatchCode.
		/// </summary>
		public Flowable BuildAppendResult(Environment env, Globals globals)
		{
			return env.lookupVariable(CodeSymbols.OnErrorLabelsMatch).apply(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.RestLabelNames).crossAppend((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(CodeSymbols.CatchCode).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 0 pattern: accepts any two-element list, binding Labels and CatchCode.
		/// </summary>
		public Flowable BindTwoElements(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			
			aframe = (Frame) PairFrame.nil;
			if (exp.Length() == 2)
			{
				aframe = aframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.Labels), (Flowable) exp.car));
				exp = exp.cdr;
				aframe = aframe.addBinding(new Binding(((SymbolAtom) CodeSymbols.CatchCode), (Flowable) exp.car));
				exp = exp.cdr;
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Dispatcher for the stream callbacks built above. label picks the step, state holds the
		/// values captured when the callback was made, and arg is the frame from the previous step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resf;
			
			resf = null;
			switch (label)
			{
				case 4: 
					// Label 4 adjoins the head of arg to this closure's own environment rather
					// than a captured one. It stores the result in InternalFunction.addjoinresult
					// before building the rule-1 body.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					resf = BuildAppendResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					resf = MatchFirstElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					resf = AddElementBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// Label 1 is the promise from MatchSegmentFrom: it resumes the scan after the
					// matched position, from the frame saved before Segment1 was bound.
					resf = MatchSegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 0: 
					resf = MatchTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return resf;
		}
		
		/// <summary>
		/// Selects the rule that apply runs and that getcopy carries over; the constructor does not
		/// keep its globals argument.
		/// </summary>
		public int closureid = (int) 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the selected rule and, on success, evaluates the body with the
		/// first frame only. exp acts as a mode: when it is CallXOperator, rule 1 maps its body
		/// over every frame and yields a stream of all results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resf, resfl;
			bool cond;
			
			resf = null;
			resfl = null;
			switch (closureid)
			{
				case 4: 
					resfl = BindSingleToken(args, env, globals);
					cond = resfl == KStream.theEmptyStream;
					if (!cond)
					{
						resf = BuildExpansion(env.adjoin((Frame) resfl.getHead()), globals);
					}
					break;
				
				case 3: 
					resfl = BindSingleArgument(args, env, globals);
					cond = resfl == KStream.theEmptyStream;
					if (!cond)
					{
						resf = ApplyWithCons(env.adjoin((Frame) resfl.getHead()), globals);
					}
					break;
				
				case 2: 
					resfl = BindSegmentPair(args, env, globals);
					cond = resfl == KStream.theEmptyStream;
					if (!cond)
					{
						resf = ReturnTrue(env.adjoin((Frame) resfl.getHead()), globals);
					}
					break;
				
				case 1: 
					resfl = MatchSegmentSequence(args, env, globals);
					cond = resfl == KStream.theEmptyStream;
					if (!cond)
					{
						cond = exp == CodeSymbols.CallXOperator;
						if (!cond)
						{
							resf = BuildAppendResult(env.adjoin((Frame) resfl.getHead()), globals);
						}
						else
						{
							// Each frame from the lazy search becomes one result through call
							// label 4.
							resf = resfl.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				
				case 0: 
					resfl = BindTwoElements(args, env, globals);
					cond = resfl == KStream.theEmptyStream;
					if (!cond)
					{
						resf = ReturnFalse(env.adjoin((Frame) resfl.getHead()), globals);
					}
					break;
				
			}
			// When the pattern fails, CallXOperator gets the empty stream, a symbol exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException.
			cond = !(resfl == KStream.theEmptyStream);
			if (!cond)
			{
				cond = !(exp == CodeSymbols.CallXOperator);
				if (!cond)
				{
					resf = KStream.theEmptyStream;
				}
				else
				{
					cond = !(exp is SymbolAtom);
					if (!cond)
					{
						resf = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return resf;
		}
		
		/// <summary>
		/// Keeps the rule id but closes over the given environment; the null globals is ignored by
		/// the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
	}
}
