/*
 * Implements four pattern-matching closures for the Kablok runtime as one ClosureAtom subclass,
 * with closureid choosing which one apply runs. Each entry binds its call arguments into a fresh
 * frame, adjoins that frame to the captured environment, and then evaluates a body. That body
 * matches values against fixed shapes: a Select form with two strings, a replacement form wrapping
 * a solve goal, or a list holding a value element. Matching is done by chains of small methods
 * that each check one piece of a shape and return either a frame of bindings or
 * KStream.theEmptyStream for failure. Where a match can succeed in several ways, results are built
 * lazily: flatmap and interleave receive GenericInternalFunction or GenericPromise objects that
 * call back into call with a label and a saved state array. Bodies read and write variables
 * through the adjoined environment, so the name each binding step uses must match the name the
 * body later looks up.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq{
	/// <summary>
	/// Instances are closures over a captured environment. The same code serves all four entries,
	/// and copies made by getcopy keep the entry but run over another environment.
	/// </summary>
	[Serializable]
	public class PatternClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Selects the entry apply runs. 0 takes one argument, bound as Input. 1 takes three, bound
		/// as Test, Collection and Added. 2 takes two, bound as PreviouslyAdded and Previous. 3
		/// takes two, bound as NewlyAdded and Choice.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The captured environment goes to the base ClosureAtom; only the entry number is kept
		/// here.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// Continuation dispatcher for the stream helpers: label is the number a matcher method
		/// passed when it built a GenericInternalFunction or GenericPromise, and state is the array
		/// it filled. Each case must read the slots in the same order and with the same types the
		/// creating method stored them, or the casts fail. For labels 0, 4 and 5, arg is a frame
		/// produced by the earlier matching step. For label 2 it is one result value, and labels 1
		/// and 3 ignore it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label){
				// Created by MatchSequence. state[0] holds the argument list after the first
				// string, and the frame binding Chars is extended by matching exactly one more
				// string.
				case 5: {
					result = this.MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
				// Created by MatchListTail. The frame carrying one prefix/suffix split of the
				// first string is checked against the single remaining argument.
				case 4: {
					result = this.MatchSingleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
				// Promise from MatchSegmentLoop. Restarting from the cdr of the saved position
				// tries the next split, with a prefix one element longer, starting again from the
				// frame the loop was first given.
				case 3: {
					result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				}
				// Filter from ApplyMatchResult for a guard with several values: each value other
				// than FALSE (compared by reference) yields the saved match frame, and each FALSE
				// yields nothing.
				case 2: {
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
					}
					else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				// Promise from MatchSegmentLoopAlt. It resumes the same way as label 3, scanning
				// for the next list element that matches the value shape.
				case 1: {
					result = this.MatchSegmentLoopAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				}
				// Created by MatchSegmentElementCall. The frame for a matched element gains
				// RemainingValues, the elements after it.
				case 0: {
					result = this.BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Entry point when the closure is called: args is the evaluated argument list, and exp is
		/// consulted only when the argument count doesn't fit the chosen entry. Each case binds the
		/// arguments into a frame, and only when that succeeds runs the body in the captured
		/// environment adjoined with that frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t_ok = null;
			bool vyt_ok;
			switch (this.closureid){
				case 3: {
					// The binder returns its frame as a Flowable, or theEmptyStream on an arity
					// mismatch. getHead below takes the frame back out as a Frame.
					t_ok = this.BindPairArguments(args, this.env, globals);
					vyt_ok = (t_ok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (vyt_ok){
						result = this.ApplyPairBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(t_ok.getHead()))), globals);
					}
					break;
				}
				case 2: {
					t_ok = this.BindSwapArguments(args, this.env, globals);
					vyt_ok = (t_ok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (vyt_ok){
						result = this.EvaluateMatchEntry(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(t_ok.getHead()))), globals);
					}
					break;
				}
				case 1: {
					t_ok = this.BindThreeArguments(args, this.env, globals);
					vyt_ok = (t_ok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (vyt_ok){
						result = this.EvaluateTripleEntry(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(t_ok.getHead()))), globals);
					}
					break;
				}
				case 0: {
					t_ok = this.BindSingleArgument(args, this.env, globals);
					vyt_ok = (t_ok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (vyt_ok){
						result = this.EvaluateSingleEntry(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(t_ok.getHead()))), globals);
					}
					break;
				}
			}
			// Runs after every case. An arity mismatch leaves t_ok equal to theEmptyStream, and
			// the closure then answers from exp instead of running its body. Example: calling
			// entry 1 with two arguments makes BindThreeArguments fail. If exp is EndMarker the
			// result is the empty stream; if exp is a symbol atom the result is that symbol;
			// anything else raises OutOfTheLanguageException.
			vyt_ok = (t_ok == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (vyt_ok){
				vyt_ok = (exp == SymbolCatalog.EndMarker);
				if (vyt_ok){
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else{
					vyt_ok = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (vyt_ok){
						result = exp;
					}
					else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a new closure over the given environment with the same closureid, so the copy
		/// runs the same entry; the constructor stores only closureid and env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new PatternClosure(closureid, env, null);
		}
		/// <summary>
		/// Arity check and binding for entry 3: exactly two arguments, the first bound as
		/// NewlyAdded and the second as Choice. Any other count gives theEmptyStream, so apply
		/// falls back to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)){
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewlyAdded, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Choice, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				return nf;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of entry 3. The current value of Last is saved in SavedLast, and Last is set to
		/// Choice's value while MergeBindings is applied to the one-element list (NewlyAdded).
		/// Afterwards the saved value is put back and the merged result, stored as Combined, is
		/// returned. Each step's stream is forced with forceAllSolutions before the next step reads
		/// the variables, so the MergeBindings call has fully run while Last still holds Choice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SavedLast, env.lookupVariable(SymbolCatalog.Last)))).forceAllSolutions();
			env.setVariable(SymbolCatalog.Last, env.lookupVariable(SymbolCatalog.Choice)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Combined, env.lookupVariable(SymbolCatalog.MergeBindings).apply(env.lookupVariable(SymbolCatalog.NewlyAdded).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// Putting the saved value back only after Combined has been forced keeps the change to
			// Last confined to the MergeBindings call.
			env.setVariable(SymbolCatalog.Last, env.lookupVariable(SymbolCatalog.SavedLast)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Combined);
		}
		/// <summary>
		/// Arity check for entry 2: exactly two arguments, bound as PreviouslyAdded and Previous.
		/// MatchSegmentPrefix later reads Previous from the match frame it builds, not from this
		/// argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSwapArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)){
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PreviouslyAdded, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Previous, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				return nf;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of entry 2; it only delegates to EvaluateMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.EvaluateMatch(env, globals);
		}
		/// <summary>
		/// Calls Select with (PreviouslyAdded Previous) and matches the first value it returns
		/// against two shapes in order. Both need a Select form with two string arguments. The
		/// first, tried by MatchFunctorSuffix, also needs the second string to be the tail of the
		/// first, and passes the part before it, Prefix, to ApplyOperator. The second,
		/// MatchFunctorTail, accepts any two strings and passes the whole first string, Chars. When
		/// neither matches, Keywords.SuccessFrame is returned. Example: (Select "abc" "bc") takes
		/// the first branch with Prefix "a"; (Select "abc" "x") only fits the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmppat0 = env.lookupVariable(SymbolCatalog.Select).apply(env.lookupVariable(SymbolCatalog.PreviouslyAdded).crossCons(env.lookupVariable(SymbolCatalog.Previous).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool matched;
			matched = ((tmpres0 = this.MatchFunctorSuffix(tmppat0, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (matched){
				// Only the first frame of the match stream is used. For the suffix shape at most
				// one split can pass, since only the split whose tail has the second string's
				// length can be equal to it.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres0.getHead())));
				// Prefix is combined with crossAppend here, where the other argument lists in this
				// class use crossCons.
				return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.Prefix).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else{
				matched = ((tmpres0 = this.MatchFunctorTail(tmppat0, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (matched){
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres0.getHead())));
					return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.Chars).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else{
					tmpres0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Keywords.SuccessFrame;
				}
			}
		}
		/// <summary>
		/// Second shape: a Select form whose arguments are then matched by MatchSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// A non-null result is used as a compound whose cdr is the argument list; null means
			// the form didn't have the expected functor.
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Select)) != null)){
				return this.MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as a string bound whole as Chars. Then, through label 5, it
		/// requires exactly one more string argument. flatmap runs that continuation on each frame
		/// the first step yields, and here that is a single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = this.MatchStringAtom(exp.car, cframe, env, globals);
				PatternClosure tmpfun0 = this;
				int tmplabel0 = 5;
				object[] tmpenv0 = new object[3];
				tmpenv0[0] = exp.cdr;
				tmpenv0[1] = env;
				tmpenv0[2] = globals;
				return tmpstr0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpfun0, tmplabel0, tmpenv0));
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain. An empty list fails, and so does a list with more than
		/// one element, so (Select "a") and (Select "a" "b" "c") both give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				return this.MatchAtomElement(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Only a string atom matches; its characters are bound whole as SecondChars.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)){
				return this.MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.BindCharSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The segment runs from exp to the end of the list, so it covers every character of
			// the string.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondChars, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		/// <summary>
		/// First string of the second shape; any non-string atom fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)){
				return this.MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Segment start and scan position are the same list, so the Chars segment is the whole
		/// string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.BindCharListSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Chars, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		/// <summary>
		/// First shape: a Select form whose arguments are walked by MatchListTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Select)) != null)){
				return this.MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the first string every possible way through MatchStringPrefix. Then, for each
		/// split frame, label 4 checks that exactly one more argument remains and equals the
		/// split's tail. Example with first string "ab": the frames bind Prefix/Previous as
		/// ""/"ab", "a"/"b" and "ab"/"". A second argument "b" matches only the middle one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = this.MatchStringPrefix(exp.car, cframe, env, globals);
				PatternClosure tmpfun0 = this;
				int tmplabel0 = 4;
				object[] tmpenv0 = new object[3];
				tmpenv0[0] = exp.cdr;
				tmpenv0[1] = env;
				tmpenv0[2] = globals;
				return tmpstr0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpfun0, tmplabel0, tmpenv0));
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule as MatchSingleElement, applied to the second string of the first
		/// shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				return this.MatchStringSuffix(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// The second argument must be a string; its character list is compared against the tail
		/// bound as Previous.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)){
				return this.MatchCharSuffix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.MatchSegmentPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares exp, the characters of the second string, with the Previous segment (its first
		/// value) of the current frame, one element at a time from the segment start to its end. A
		/// differing character, or exp running out first, fails. CompleteSegmentMatch then fails if
		/// exp has characters left over, so the two must match in length and content. A frame whose
		/// Previous isn't a segment atom throws instead of failing. Example: Previous "bc" against
		/// "bc" succeeds; against "b" it fails when exp runs out; against "bcd" it fails on the
		/// leftover "d".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp_end0 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp_seg0 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpseg0 = cframe.getBinding(SymbolCatalog.Previous).firstValue();
			if ((tmpseg0 is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)){
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom0 = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(tmpseg0));
				tmp_end0 = segatom0.getEnd();
				tmp_seg0 = segatom0.getStart();
			}
			else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The loop stops by reference comparison with the segment end, so the end must be a
			// cell of the same list the start walks down.
			while ((tmp_seg0 != tmp_end0)){
				if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
					if ((exp.car.equalp(tmp_seg0.car) != true)){
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				tmp_seg0 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(tmp_seg0.cdr));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
			}
			return this.CompleteSegmentMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame unchanged on success, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First string of the first shape; any non-string atom fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)){
				return this.MatchCharPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Segment start and scan position both begin at the head of the list, so the first split
		/// has an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates every split of the list into Prefix (from iseg up to exp) and Previous (from
		/// exp to the end), shortest prefix first. The first split MatchRemainder accepts is
		/// returned at once, interleaved with a promise (label 3) that restarts from exp.cdr. Later
		/// splits are therefore computed only when the stream is consumed. Once exp reaches the
		/// end, the last call covers the split with the whole list as Prefix. Example for "ab":
		/// ""/"ab" comes first, then "a"/"b", then "ab"/"".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Saved so that each round started by the promise begins from the same bindings this
			// call was given and adds its own Prefix.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			// The segment is bound once and then widened in place through setEnd. The Prefix
			// already in cframe thus follows exp as the loop advances, without a new binding per
			// step.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpbinding0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tmpbinding0));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				if (((tmpres0 = this.MatchRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = tmpres0;
					PatternClosure tmpfun0 = this;
					int tmplabel0 = 3;
					object[] tmpenv0 = new object[5];
					tmpenv0[0] = exp;
					tmpenv0[1] = iseg;
					tmpenv0[2] = origcframe;
					tmpenv0[3] = env;
					tmpenv0[4] = globals;
					return tmpstr0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmpfun0, tmplabel0, tmpenv0));
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
				// Keeps Prefix ending exactly where Previous starts on the next attempt.
				tmpbinding0.setEnd(exp);
			}
			// With exp at the end of the list, Previous is empty and Prefix is the whole list.
			return this.MatchRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Segment start and scan position are the same cell, so Previous covers everything from
		/// exp on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.BindRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the rest of the list from exp as Previous. It always returns a frame, so every
		/// split handed to it goes on to MatchSegmentPrefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Previous, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		/// <summary>
		/// Arity check for entry 1: exactly three arguments, bound in order as Test, Collection and
		/// Added. Any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 3)){
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Test, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Collection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Added, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				return nf;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of entry 1; it only delegates to EvaluateTriple.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTripleEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.EvaluateTriple(env, globals);
		}
		/// <summary>
		/// Matches the first value of Test against a ReplacementFunctor form whose second argument
		/// is a SolveFunctor form, subject to the SolveGoal guard. On success it runs the body with
		/// the match bindings adjoined; otherwise it returns Globals.FALSE. Matching shape:
		/// (ReplacementFunctor target (SolveFunctor goal)), where applying goal to Added through
		/// ApplySymbol must not give FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmppat0 = env.lookupVariable(SymbolCatalog.Test).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((tmpres0 = this.MatchTripleTail(tmppat0, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres0.getHead())));
				return this.EvaluateTripleBody(env, globals);
			}
			else{
				tmpres0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Body after a successful match. Substitution is defined as the ReplaceAll operation
		/// obtained from Solver, applied to ReplacementTarget, and forced at once because
		/// CheckTripleMatch reads it next. If that result isn't a one-argument TestFunctor form,
		/// the body gives FALSE. Otherwise ApplySymbol is called with Collection and the Substitute
		/// operation of Solver applied to Substitution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTripleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Substitution, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ReplaceAll, env.lookupVariable(SymbolCatalog.Solver)).apply(env.lookupVariable(SymbolCatalog.ReplacementTarget).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// CheckTripleMatch returns TRUE or FALSE as values, so its head is compared with FALSE
			// by reference.
			if (this.CheckTripleMatch(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.Collection).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Substitute, env.lookupVariable(SymbolCatalog.Solver)).apply(env.lookupVariable(SymbolCatalog.Substitution).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
		}
		/// <summary>
		/// Checks only the shape of Substitution. The TestArgument binding made along the way is
		/// dropped, since only TRUE or FALSE is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTripleMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmppat0 = env.lookupVariable(SymbolCatalog.Substitution).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((tmpres0 = this.MatchTripleHead(tmppat0, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else{
				tmpres0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Requires a TestFunctor form; its arguments go to BindTripleTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TestFunctor)) != null)){
				return this.BindTripleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule as elsewhere: (TestFunctor x) matches and binds TestArgument to x,
		/// while no arguments or two arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TestArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Requires a ReplacementFunctor form; its arguments go to MatchTripleElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ReplacementFunctor)) != null)){
				return this.MatchTripleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments. The first is bound as ReplacementTarget, and the second
		/// must be a SolveFunctor form. In the first test invalid is true when a first argument
		/// exists, the path that continues. In the second test it is true when the count is wrong.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool invalid = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (invalid){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ReplacementTarget, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			invalid = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (invalid){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				return this.MatchTripleElement(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Requires a SolveFunctor form; its arguments go to MatchTripleRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SolveFunctor)) != null)){
				return this.MatchTripleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, bound as SolveGoal; the guard in ApplyMatchResult must then pass
		/// as well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				return this.ApplyMatchResult(this.BindMatchValue(exp.car, cframe, env, globals), env, globals);
			}
		}
		/// <summary>
		/// Runs the guard for a candidate frame: InvokeMatchCall applies SolveGoal to Added through
		/// ApplySymbol in the environment adjoined with the frame. A single FALSE, or no result at
		/// all, gives theEmptyStream. Otherwise each value other than FALSE yields the frame once,
		/// so a guard giving two such values makes the same frame appear twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// A failed shape match skips the guard entirely.
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = null;
			res = this.InvokeMatchCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
			if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				// A single value is tested here directly; longer streams go through the label 2
				// continuation with the frame saved in state.
				if (res.isSingletonStream()){
					if ((res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
						res = matchresult;
					}
					else{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = res;
					PatternClosure tmpfun0 = this;
					int tmplabel0 = 2;
					object[] tmpenv0 = new object[1];
					tmpenv0[0] = matchresult;
					res = tmpstr0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpfun0, tmplabel0, tmpenv0));
				}
			}
			return res;
		}
		/// <summary>
		/// Builds the argument list (SolveGoal Added) and applies ApplySymbol to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeMatchCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.SolveGoal).crossCons(env.lookupVariable(SymbolCatalog.Added).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Binds SolveGoal to the argument expression exactly as it appears in the form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SolveGoal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Arity check for entry 0: exactly one argument, bound as Input. No arguments, or two or
		/// more, give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				nf = nf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Input, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return nf;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.EvaluateSingle(env, globals);
		}
		/// <summary>
		/// Body of entry 0. The first value of Input must be a segment atom, and its elements are
		/// searched for the first value element. The value bound as Transform for that element is
		/// returned. If Input isn't a segment or no element matches, Keywords.NoMatch is returned.
		/// Example: a segment over (a (NewValueFunctor ValueKeyword t x) b) gives t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmppat0 = env.lookupVariable(SymbolCatalog.Input).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((tmpres0 = this.MatchSegmentValue(tmppat0, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres0.getHead())));
				return env.lookupVariable(SymbolCatalog.Transform);
			}
			else{
				tmpres0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Keywords.NoMatch;
			}
		}
		/// <summary>
		/// segmentValue supplies the segment's elements as a list; any value that isn't a segment
		/// atom fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)){
				return this.MatchSegmentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).segmentValue(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan at the head of the list, so LeadingValues begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.MatchSegmentLoopAlt(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the list for an element that MatchSegmentElementCall accepts, binding
		/// LeadingValues to the elements before the current position. The first accepting position
		/// is returned at once, interleaved with a promise (label 1) that resumes from exp.cdr to
		/// find later ones. Unlike MatchSegmentLoop, the final call at the end of the list always
		/// fails, because an empty list has no element to match. Example: for (a v b) where only v
		/// matches, the result binds LeadingValues to (a) and RemainingValues to (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoopAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpbinding0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeadingValues, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tmpbinding0));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				if (((tmpres0 = this.MatchSegmentElementCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = tmpres0;
					PatternClosure tmpfun0 = this;
					int tmplabel0 = 1;
					object[] tmpenv0 = new object[5];
					tmpenv0[0] = exp;
					tmpenv0[1] = iseg;
					tmpenv0[2] = origcframe;
					tmpenv0[3] = env;
					tmpenv0[4] = globals;
					return tmpstr0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmpfun0, tmplabel0, tmpenv0));
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
				// Widens LeadingValues in place, so the binding already in cframe covers the
				// element just skipped.
				tmpbinding0.setEnd(exp);
			}
			return this.MatchSegmentElementCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the single element at exp. Then, through label 0, it binds RemainingValues to
		/// the elements after it. An empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElementCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstr0 = this.MatchSegmentHead(exp.car, cframe, env, globals);
				PatternClosure tmpfun0 = this;
				int tmplabel0 = 0;
				object[] tmpenv0 = new object[3];
				tmpenv0[0] = exp.cdr;
				tmpenv0[1] = env;
				tmpenv0[2] = globals;
				return tmpstr0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpfun0, tmplabel0, tmpenv0));
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// exp here is the list after the matched element, as saved by MatchSegmentElementCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// RemainingValues runs from exp to the end of the list and may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RemainingValues, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		/// <summary>
		/// The element must be a NewValueFunctor form; its arguments go to MatchSegmentSkip.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewValueFunctor)) != null)){
				return this.MatchSegmentSkip(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the element's arguments. The first must equal Keywords.ValueKeyword by equalp,
		/// the second is bound as Transform, and whatever follows is bound as Values. Example:
		/// (NewValueFunctor ValueKeyword t) binds Transform to t and Values to an empty segment.
		/// (NewValueFunctor ValueKeyword) fails for lack of a second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSkip(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool failed = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.ValueKeyword))) != true));
			if (!failed){
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			failed = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (failed){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Transform, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}
			return this.MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Values is a segment from exp to the end of the list, empty when nothing follows
		/// Transform.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
	}
}
