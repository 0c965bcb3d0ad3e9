/*
 * Rewrites a call's argument list by matching and splicing, with apply choosing the behavior from
 * closureid. For id 3, a single segment argument is scanned for elements that pass the Seq functor
 * check. Each such element yields a frame binding S1 to the elements before it, T to its operands
 * and S2 to the elements after it. ComposeResults then splices S1, T and S2 back together under
 * Segment and PreProcessProperties. Id 2 returns its single argument through a PropertiesSet
 * binding, and ids 0 and 1 take no arguments and build a Segment ending in a This/Id call. The
 * call labels 0–2 let the stream code resume these steps lazily.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	[Serializable]
	public class ComprehensionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts matching from an empty frame and yields the empty stream unless exactly one
		/// argument is given.
		/// </summary>
		public Flowable EvaluateSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			// True only for a one-element list: nil fails the first test, and two or more elements
			// fail the second.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateElement(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-segment argument gives the empty stream, so apply falls back to its no-match
			// handling.
			if (exp is SegmentAtom)
			{
				return ExpandSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Walks the list one element at a time, with exp as the cursor and iseg as the start of
		/// the whole list.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame;
			Flowable subresult;
			SegmentAtom attachTail;
			initialFrame = cframe;
			subresult = null;
			// The S1 binding holds this same object, and setEnd moves its end forward as exp
			// advances. S1 therefore always covers the elements before the current cursor, for
			// example (a) when the cursor is at the second element of (a (Seq b c) d).
			attachTail = new SegmentAtom(iseg, ((Compound) exp));
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) attachTail));
			while (exp != Compound.nil)
			{
				if ((subresult = FlatMapElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns at the first match. The promise (label 1) resumes the scan after exp
					// from initialFrame, so later matches get a fresh S1 atom rather than this
					// one.
					return subresult.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, initialFrame, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					attachTail.setEnd(((Compound) exp));
				}
			}
			// Reached only once exp is nil, where FlatMapElements yields the empty stream.
			return FlatMapElements(exp, cframe, env, globals);
		}
		
		
		public Flowable FlatMapElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the operand check is extended, through label 0, with S2 bound to
				// the elements after this one.
				return EvaluateOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable BindSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// S2 spans from exp to the end of the list, e.g. (d) for a match on the second element
			// of (a (Seq b c) d).
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		
		
		public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an element that passes the Seq functor check goes on; its operands (the cdr)
			// become T.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Seq)) != null)
			{
				return BindOperandList(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable BindOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandTail(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindOperandTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		public Flowable ComposeResults(Environment env, Globals globals)
		{
			
			// Joins S1, T and S2, wraps the result with Segment, then passes it to
			// PreProcessProperties. For S1=(a), T=(b c), S2=(d), this splices into a segment over
			// (a b c d).
			return env.lookupVariable(SymbolCatalog.PreProcessProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.T).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Flowable) Compound.nil)))), null, globals).crossCons(((Flowable) Compound.nil)), null, globals);
		}
		
		
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Binds the single argument so that LookupSingleElement returns it unchanged.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PropertiesSet, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		
		
		public Flowable LookupSingleElement(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.PropertiesSet);
		}
		
		
		
		
		public Flowable BuildCrossProduct(Environment env, Globals globals)
		{
			// Built once and kept in a static field, so every later call reuses the same
			// one-element list.
			if (TokenTable.CompoundCache04 == null)
			{
				TokenTable.CompoundCache04 = new Compound(TokenTable.ResumeLayoutName, Compound.nil);
			}
			
			// Appends, after the contents of RubyContainersResumeLayout, a CallMarker for
			// Dot(This(), Id(ResumeLayout)) with a single Param(False()).
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.RubyContainersResumeLayout).crossAppend(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.Dot).apply(env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache04, null, globals).crossCons(((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Param).apply(env.lookupVariable(SymbolCatalog.False).apply(Compound.nil, null, globals).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Flowable) Compound.nil))), null, globals).crossCons(((Flowable) Compound.nil))), null, globals);
		}
		
		
		public Flowable BuildCrossProductWithNil(Environment env, Globals globals)
		{
			if (TokenTable.CompoundCache05 == null)
			{
				TokenTable.CompoundCache05 = new Compound(TokenTable.SuspendLayoutName, Compound.nil);
			}
			
			// Same shape as BuildCrossProduct, but with the SuspendLayout names and an empty
			// Param.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.RubyContainersSuspendLayout).crossAppend(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.Dot).apply(env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache05, null, globals).crossCons(((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Param).apply(Compound.nil, null, globals).crossCons(((Flowable) Compound.nil))), null, globals).crossCons(((Flowable) Compound.nil))), null, globals);
		}
		
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2: 
					// The adjoined environment is kept in a static field on InternalFunction
					// before ComposeResults uses it.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = ComposeResults(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1: 
					// state[0] is the element that just matched; its cdr is where the resumed scan
					// starts.
					result = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 0: 
					// arg is the frame produced by the Seq operand check; state[0] is the list
					// after the matched element.
					result = BindSegmentList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		
		/// <summary>
		/// Chooses which of the four behaviors apply runs.
		/// </summary>
		public int closureid = 0;
		public ComprehensionClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			
			closureid = cid;
		}
		
		public override Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
		{
			Flowable body = null;
			Flowable actions = null;

			switch (closureid)
			{
				
				case 3: 
					actions = EvaluateSingleElement(args, env, globals);
					if (actions != KStream.theEmptyStream)
					{
						// Only a CallXOperator caller gets every match, through flatmap with label
						// 2. Any other caller gets just the first frame's result.
						if (exp != SymbolCatalog.CallXOperator)
						{
							body = ComposeResults(env.adjoin((Frame) (actions.getHead())), globals);
						}
						else
						{
							body = actions.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				
				
				case 2: 
					actions = BindSingleElement(args, env, globals);
					if (actions != KStream.theEmptyStream)
					{
						body = LookupSingleElement(env.adjoin((Frame) (actions.getHead())), globals);
					}
					break;
				
				
				case 1: 
					// Only an empty argument list runs the body.
					if (args == Compound.nil)
					{
						// The nil frame only marks a match, so the no-match fallback below is
						// skipped.
						actions = PairFrame.nil;
						body = BuildCrossProduct(env.adjoin((Frame) (actions.getHead())), globals);
					}
					else
					{
						actions = KStream.theEmptyStream;
					}

					break;
				
				
				case 0: 
					if (args == Compound.nil)
					{
						actions = PairFrame.nil;
						body = BuildCrossProductWithNil(env.adjoin((Frame) (actions.getHead())), globals);
					}
					else
					{
						actions = KStream.theEmptyStream;
					}

					break;
				
			}
			// With no match, a CallXOperator caller gets the empty stream and a symbol caller gets
			// itself back. Anything else throws OutOfTheLanguageException.
			if (actions == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					body = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					body = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return body;
		}
		
		
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the closureid but binds the new environment; the constructor does not use
			// globals.
			return new ComprehensionClosure(closureid, env, null);
		}
	}
}
