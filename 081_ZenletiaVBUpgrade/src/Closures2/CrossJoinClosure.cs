/*
 * Implements a closure with four pattern-matching clauses, chosen by closureid, each of which
 * destructures an argument list into a frame of bindings and then evaluates a body in the
 * closure's environment extended with that frame. Each matcher returns either a Frame, standing
 * for a single match, or the empty stream when the arguments don't fit. In apply, a plain call
 * evaluates the body against the first match. A call whose exp is CallXOperatorSymbol instead maps
 * the body over every match through GenericInternalFunction, which re-enters call with a label.
 * The split-at-marker clause yields its matches lazily, resuming its scan through a GenericPromise
 * that also calls back into call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures2
{
	[Serializable()]public class CrossJoinClosure : ClosureAtom
	{
		
		/// <summary>
		/// Clause 3 matcher: succeeds only on exactly one argument, e.g. (x), since the test
		/// rejects nil and any list with a second element; that argument must also be a string for
		/// ProcessAtom to bind anything.
		/// </summary>
		public Flowable StartJoinWithHead(Compound exp, Environment env, Globals globals)
		{
			Frame dcframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ProcessAtom(exp.car, dcframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-string argument yields the empty stream, so the clause fails rather than raising
		/// an error.
		/// </summary>
		public Flowable ProcessAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// The string is turned into a list of characters, which BindSegment then binds
				// whole.
				return ProcessCompound(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Chars to a segment running from the list's start to nil; assigning cframe just
			// returns the extended frame.
			return cframe = cframe.addBinding(new Binding(Symbols.CharsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildJoinedResult(Environment env, Globals globals)
		{
			// Clause 3 body: the bound chars are passed to the FixCharsToFormat function, and its
			// result is passed in turn to the String function.
			return env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.FixCharsToFormatSymbol).apply(env.lookupVariable(Symbols.CharsSymbol).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		
		public Flowable StartExpansion(Compound exp, Environment env, Globals globals)
		{
			Frame dcframe = PairFrame.nil;
			return ExpandSegments(exp, exp, dcframe, env, globals);
		}
		
		/// <summary>
		/// Scans from exp for the marker symbol; each hit yields a frame with S1 as the elements
		/// from iseg before the marker and S2 as those after it. For (a M b M c) with M the marker,
		/// the first result is S1=(a), S2=(b M c), and the promise later gives S1=(a M b), S2=(c).
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without S1 is kept so that the resumed scan binds a fresh S1 instead of
			// stacking onto this one.
			Frame saved = cframe;
			Flowable aframe;
			// iexp is mutated by setEnd below, so the bound S1 segment grows as exp advances until
			// a match fixes its end.
			SegmentAtom iexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Symbol, iexp));
			while (exp != Compound.nil)
			{
				if ((aframe = SkipLeadingMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable source = aframe;
					CrossJoinClosure target = this;
					int label = 1;
					// State for label 1 in call, which resumes the scan at exp.cdr, just past the
					// marker found here.
					object[] state = new object[]{exp, iseg, saved, env, globals};
					return source.interleave(new GenericPromise(target, label, state));
				}
				exp = exp.cdr;
				iexp.setEnd(exp);
			}
			// Reached only with exp nil, so this returns the empty stream and ends the sequence of
			// matches.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}
		
		public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only when the current head equals the marker; the marker itself is dropped
			// before the rest is bound as S2.
			if (! (exp == Compound.nil || ! exp.car.equalp(PatternSymbols.MarkerSymbol)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildCrossAppendResult(Environment env, Globals globals)
		{
			// Clause 2 body: S2 goes through FixCharsToFormat, that result is appended after S1,
			// and the combined list is passed to the Segment function.
			return env.lookupVariable(Symbols.SegmentSymbol).apply(env.lookupVariable(Symbols.S1Symbol).crossAppend(env.lookupVariable(Symbols.FixCharsToFormatSymbol).apply(env.lookupVariable(Symbols.S2Symbol).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		public Flowable BindWholeExpression(Compound exp, Environment env, Globals globals)
		{
			Frame dcframe = PairFrame.nil;
			return BindWholeSegment(exp, exp, dcframe, env, globals);
		}
		
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.CharsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Clause 1 body returns whatever Chars was bound to, which is the full argument list from
		/// BindWholeSegment.
		/// </summary>
		public Flowable LookupSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.CharsSymbol);
		}
		
		/// <summary>
		/// Clause 0 matcher: requires exactly two arguments, binding the first as Port and the
		/// second as Expression; any other length fails.
		/// </summary>
		public Flowable ParseTwoElements(Compound exp, Environment env, Globals globals)
		{
			Frame dcframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				dcframe = dcframe.addBinding(new Binding(Symbols.PortSymbol, exp.car));
				exp = exp.cdr;
				dcframe = dcframe.addBinding(new Binding(Symbols.ExpressionSymbol, exp.car));
				exp = exp.cdr;
				return dcframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildCrossConsResult(Environment env, Globals globals)
		{
			// Calls FixStringToFormat on Expression, then calls Format with Port and that result.
			return env.lookupVariable(Symbols.FormatSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons(env.lookupVariable(Symbols.FixStringToFormatSymbol).apply(env.lookupVariable(Symbols.ExpressionSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Callback target for GenericInternalFunction and GenericPromise: label 1 resumes the
		/// marker scan, and the other labels evaluate a clause body on the match frame carried in
		/// arg. Labels 0, 2 and 3 store the adjoined environment in the static
		/// InternalFunction.addjoinresult before evaluating; an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 3:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					return BuildJoinedResult(InternalFunction.addjoinresult, (Globals) state[0]);
				} 
				case 2:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					return BuildCrossAppendResult(InternalFunction.addjoinresult, (Globals) state[0]);
				} 
				case 1:  {
					return ExpandSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				} 
				case 0:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					return LookupSegment(InternalFunction.addjoinresult, (Globals) state[0]);
				} 
				default: 
				break;
			}
			return ret;
		}
		
		/// <summary>
		/// Selects the clause apply runs: 3 string join, 2 marker split, 1 whole list, 0 two
		/// arguments.
		/// </summary>
		public int closureid = 0;
		public CrossJoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// When the matcher fails, a CallX call gets the empty stream, a symbol exp is returned as
		/// is, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable dcargs = null;
			switch (closureid)
			{
				case 3:  {
					dcargs = StartJoinWithHead(args, env, globals); 
					if (dcargs != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							ret = BuildJoinedResult(env.adjoin((Frame) dcargs.getHead()), globals);
						}
						else
						{
							Flowable source = dcargs;
							CrossJoinClosure target = this;
							int label = 3;
							object[] state = new object[]{globals};
							ret = source.flatmap(new GenericInternalFunction(target, label, state));
						}
					}
				} 
				break;
				case 2:  {
					dcargs = StartExpansion(args, env, globals); 
					if (dcargs != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							ret = BuildCrossAppendResult(env.adjoin((Frame) dcargs.getHead()), globals);
						}
						else
						{
							Flowable source = dcargs;
							CrossJoinClosure target = this;
							int label = 2;
							object[] state = new object[]{globals};
							ret = source.flatmap(new GenericInternalFunction(target, label, state));
						}
					}
				} 
				break;
				case 1:  {
					dcargs = BindWholeExpression(args, env, globals); 
					if (dcargs != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							ret = LookupSegment(env.adjoin((Frame) dcargs.getHead()), globals);
						}
						else
						{
							Flowable source = dcargs;
							CrossJoinClosure target = this;
							// Label 0 in call is the body of clause 1, so labels and closure ids
							// don't line up.
							int label = 0;
							object[] state = new object[]{globals};
							ret = source.flatmap(new GenericInternalFunction(target, label, state));
						}
					}
				} 
				break;
				case 0:  {
					dcargs = ParseTwoElements(args, env, globals); 
					if (dcargs != KStream.theEmptyStream)
					{
						// Clause 0 has no CallX branch, so it always evaluates its body on the
						// single match.
						ret = BuildCrossConsResult(env.adjoin((Frame) dcargs.getHead()), globals);
					}
				} 
				break;
				default: 
				break;
			}
			if (dcargs == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperatorSymbol)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// A copy keeps the clause id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new CrossJoinClosure(closureid, env, null);
		}
	}
	
}
