/*
 * Picks one of four match-and-build pairs by closureid and uses it to turn an argument list into a
 * new expression. A match method walks the list and binds its elements in a Frame, or returns
 * KStream.theEmptyStream when the list has the wrong shape. A build method then evaluates nested
 * applications of variables looked up in the closure's environment extended with that frame. For
 * ids 0 and 2, when exp is Keywords.z1148023, apply flatmaps the binding through a
 * GenericInternalFunction, which re-enters call with a label that picks the builder. When nothing
 * matches, apply falls back on exp.
 */
using System;
using Microsoft.Win32;
using ExtractedDesignInfoFeeder;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;	
	
	/// <summary>
	/// Represents an analyzed implementation of a closure.
	/// </summary>
	[Serializable]
	public class PatternClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches a single-element argument list of closure PatternClosure2.
		/// </summary>
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Succeeds only for a list of exactly one element: it must be non-nil and its cdr must
			// be nil. For example (x) binds z1148589 to x, while nil and (x y) both yield the
			// empty stream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Keywords.z1148589, exp.car as Flowable));
				return frame;
			}

			// Callers detect failure by comparing the result with this same sentinel instance.
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Call function for closure PatternClosure2.
		/// </summary>
		public Flowable BuildSingle(Environment env, Globals globals)
		{
			// Builds a one-element argument list holding the value bound to z1148589 and applies
			// the value of z1149157 to it.
			return env.lookupVariable(Keywords.z1149157).apply(env.lookupVariable(Keywords.z1148589).crossCons(Compound.nil as Flowable), null, globals);
		}
		
		/// <summary>
		/// Implements call(Compound, Environment, Globals) method of closure PatternClosure2.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The whole argument list goes to BindSegment as one segment, so this match succeeds
			// even for nil.
			return BindSegment(exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// Auxiliary method for call(Compound, Environment, Globals).
		/// Implements call(Compound, Compound, Frame, Environment, Globals) method
		/// of closure PatternClosure2.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The SegmentAtom wraps the entire remaining list, so z1148589 names the whole
			// argument list rather than a single element.
			return cframe = cframe.addBinding(new Binding(Keywords.z1148589, new SegmentAtom(exp, Compound.nil) as Flowable));
		}
		
		/// <summary>
		/// Call function for closure PatternClosure2.
		/// </summary>
		public Flowable BuildSegment(Environment env, Globals globals)
		{
			// Produces a list of five results from zero-argument applications of m148024, followed
			// by the elements of the z1148589 segment. crossAppend splices those elements in
			// instead of nesting them. The value of m149112 is then applied to that list.
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.m148024).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.m148024).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.m148024).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.m148024).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.m148024).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Keywords.z1148589).crossAppend(Compound.nil as Flowable)))))), null, globals);
		}
		
		/// <summary>
		/// Matches a five-element argument list of closure PatternClosure2.
		/// </summary>
		public Flowable MatchFive(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Length must be exactly 5, so the five car/cdr steps below can never run past the end
			// of the list.
			if (exp.Length() == 5)
			{
				// The bindings follow argument order. MatchTyped uses the same five names for its
				// first five elements.
				frame = frame.addBinding(new Binding(Keywords.z1148299, exp.car as Flowable));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Keywords.z1148771, exp.car as Flowable));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Keywords.m148772, exp.car as Flowable));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Keywords.z1148773, exp.car as Flowable));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Keywords.m149114, exp.car as Flowable));
				exp = exp.cdr;
				return frame;
			}

			// Lists shorter or longer than five elements fail here.
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Call function for closure PatternClosure2.
		/// </summary>
		public Flowable BuildFive(Environment env, Globals globals)
		{
			// Wraps each of the five bound values in a one-argument application of m148778. The
			// second result is further passed to z1149147. The resulting five-element list is the
			// argument to m148024.
			return env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.m148778).apply(env.lookupVariable(Keywords.z1148299).crossCons(Compound.nil as Flowable), null, globals).crossCons(env.lookupVariable(Keywords.z1149147).apply(env.lookupVariable(Keywords.m148778).apply(env.lookupVariable(Keywords.z1148771).crossCons(Compound.nil as Flowable), null, globals).crossCons(Compound.nil as Flowable), null, globals).crossCons(env.lookupVariable(Keywords.m148778).apply(env.lookupVariable(Keywords.m148772).crossCons(Compound.nil as Flowable), null, globals).crossCons(env.lookupVariable(Keywords.m148778).apply(env.lookupVariable(Keywords.z1148773).crossCons(Compound.nil as Flowable), null, globals).crossCons(env.lookupVariable(Keywords.m148778).apply(env.lookupVariable(Keywords.m149114).crossCons(Compound.nil as Flowable), null, globals).crossCons(Compound.nil as Flowable))))), null, globals);
		}
		
		/// <summary>
		/// Implements call(Compound, Environment, Globals) method of closure PatternClosure2.
		/// </summary>
		public Flowable MatchTyped(Compound exp, Environment env, Globals globals)
		{
			// Needs at least six elements. Each of the first five steps binds one element and
			// fails with the empty stream if the list runs out.
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Keywords.z1148299, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Keywords.z1148771, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Keywords.m148772, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Keywords.z1148773, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Keywords.m149114, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The sixth element is also type-checked: it is bound to z1148001 only when
			// AMHelper.isType accepts it against m148730. Otherwise the whole match fails.
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(Keywords.m148730, exp.car, env, globals))
					frame = frame.addBinding(new Binding(Keywords.z1148001, exp.car as Flowable));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Whatever follows the sixth element, possibly nothing, becomes a segment. For example
			// (a b c d e t r1 r2) binds m148010 to the segment (r1 r2).
			return BindTypedRest(exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// Auxiliary method for call(Compound, Environment, Globals).
		/// Implements call(Compound, Compound, Frame, Environment, Globals) method
		/// of closure PatternClosure2.
		/// </summary>
		public Flowable BindTypedRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// As in BindSegment, the iseg argument is not consulted; the binding is built from exp
			// alone.
			return cframe = cframe.addBinding(new Binding(Keywords.m148010, new SegmentAtom(exp, Compound.nil) as Flowable));
		}
		
		/// <summary>
		/// Call function for closure PatternClosure2.
		/// </summary>
		public Flowable BuildTyped(Environment env, Globals globals)
		{
			// Rebuilds the list from the first four bound values. The fifth entry is the value of
			// z1148471 applied to (z1148001-value m149114-value). The m148010 segment is spliced
			// in at the end, and m149112 is applied to the result.
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.z1148299).crossCons(env.lookupVariable(Keywords.z1148771).crossCons(env.lookupVariable(Keywords.m148772).crossCons(env.lookupVariable(Keywords.z1148773).crossCons(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.z1148001).crossCons(env.lookupVariable(Keywords.m149114).crossCons(Compound.nil as Flowable)), null, globals).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(Compound.nil as Flowable)))))), null, globals);
		}
		
		/// <summary>
		/// Implements call(int, object[], Sexp) method of closure PatternClosure2.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Labels match those given to GenericInternalFunction in apply: 1 builds a segment
			// result and 0 builds a typed result. Any other label returns null.
			switch (label)
			{
				case 1:
					// arg's head is the frame produced by a match. The extended environment passes
					// through the static InternalFunction.addjoinresult field, so it is shared by
					// every caller of that field.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildSegment(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildTyped(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Chooses the match/build pair in apply. Ids 3, 2, 1 and 0 are handled, and getcopy keeps
		/// the id.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. Only the environment passed to the base constructor
		/// and the id are kept.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Implements apply(Compound, Flowable, Globals) method of closure PatternClosure2.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable analyzedexpression = null;
			Flowable binding = null;
			bool resultpattern = false;
			// Any id outside 0 to 3 leaves binding null. That is not the empty stream, so the
			// fallback below is skipped and null is returned.
			switch (closureid)
			{
				case 3:
					binding = MatchSingle(args, env, globals);
					resultpattern = binding != KStream.theEmptyStream;
					if (resultpattern)
						analyzedexpression = BuildSingle(env.adjoin(binding.getHead() as Frame), globals);
					break;
				case 2:
					binding = MatchSegment(args, env, globals);
					resultpattern = binding != KStream.theEmptyStream;
					if (resultpattern)
					{
						// For any exp other than z1148023, the builder runs once on the head
						// frame. For z1148023, the binding is flatmapped and each frame is built
						// through call.
						if ((exp != Keywords.z1148023))
							analyzedexpression = BuildSegment(env.adjoin(binding.getHead() as Frame), globals);
						else
							analyzedexpression = binding.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				case 1:
					binding = MatchFive(args, env, globals);
					resultpattern = binding != KStream.theEmptyStream;
					if (resultpattern)
						analyzedexpression = BuildFive(env.adjoin(binding.getHead() as Frame), globals);
					break;
				case 0:
					binding = MatchTyped(args, env, globals);
					resultpattern = binding != KStream.theEmptyStream;
					if (resultpattern)
					{
						if ((exp != Keywords.z1148023))
							analyzedexpression = BuildTyped(env.adjoin(binding.getHead() as Frame), globals);
						else
							analyzedexpression = binding.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}
			// Recomputed here so the fallback runs only when the match itself failed, whatever
			// happened in the switch above.
			resultpattern = !(binding == KStream.theEmptyStream);
			if (!resultpattern)
			{
				// A failed match with exp equal to z1148023 yields the empty stream instead of an
				// error.
				resultpattern = exp != Keywords.z1148023;
				if (!resultpattern)
					analyzedexpression = KStream.theEmptyStream;
				else
				{
					// Otherwise a SymbolAtom exp is returned unchanged, and any other exp raises
					// OutOfTheLanguageException.
					resultpattern = exp as SymbolAtom == null;
					if (!resultpattern)
						analyzedexpression = exp;
					else
						throw new OutOfTheLanguageException(exp);
				}
			}
			return analyzedexpression;
		}
		
		/// <summary>
		/// The copy shares closureid but is bound to the given environment. It passes null globals,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure2(this.closureid, env, null);
		}
	}
}
