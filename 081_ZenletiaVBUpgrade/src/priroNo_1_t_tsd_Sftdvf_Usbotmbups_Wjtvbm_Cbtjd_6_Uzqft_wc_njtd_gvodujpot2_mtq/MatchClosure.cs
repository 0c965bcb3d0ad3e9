/*
 * Implements four pattern-matching closures over Kablok s-expressions, chosen by closureid; each
 * case first matches the argument list into a Frame of bindings and then evaluates a body in the
 * closure environment adjoined with that frame. Every matching step returns either a Frame or
 * KStream.theEmptyStream as failure. Steps that can yield several frames continue through flatmap
 * or interleave with GenericInternalFunction or GenericPromise objects, whose numeric label and
 * state array come back into call. Id 3 splits a segment at a separator element, id 2 accepts an
 * empty segment, id 1 locates one string inside another, and id 0 accepts any two arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	[Serializable()]
	public class MatchClosure:ClosureAtom{
		/// <summary>
		/// Closure id 3 matcher: binds Separator to the first argument and requires exactly one
		/// more argument, a segment, so a call like (sep seg) matches while one or three arguments
		/// fail.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(LispSymbols.Separator, 
				          (Flowable) exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSegmentValue(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom continues; its element list is what gets split.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom)
				return MatchRestOfPattern(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must differ from Separator, so Word always holds at least one element;
		/// an empty segment fails here and is left to closure id 2.
		/// </summary>
		public Flowable MatchRestOfPattern(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				// CheckLiteralValue yields the frame only on a mismatch; label 4 then resumes
				// MatchSegmentLoop with the remaining elements and the whole list as the segment
				// start.
				return CheckLiteralValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, exp, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Grows Word from iseg across elements that are not Separator and binds Rest to the
		/// remainder starting at the first separator. Example with separator ',' on (a b , c): Word
		/// starts as (a), b extends it to (a b), and ',' stops the loop with Rest = (, c). With no
		/// separator, Rest is an empty segment.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable aux = null;
			Frame cframe2 = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// Word is bound before the loop, yet setEnd mutates the same SegmentAtom, so the
			// binding sees every later extension.
			cframe = cframe.addBinding(new Binding(LispSymbols.Word, segment));
			while(exp != Compound.nil){
				
				// CheckLiteral succeeds when the element is NOT the separator; an equal element
				// ends the word.
				if((aux = CheckLiteral(exp.car, cframe2, env, globals)) != KStream.theEmptyStream){
					
					exp = exp.cdr;
					
					// A single frame keeps the loop going in place; several frames branch through
					// label 3, which restarts the loop from the advanced position with a fresh
					// segment for each frame.
					if(aux.isSingletonStream()){
						cframe2 = (Frame) aux.getHead();
					}else {
						
						return aux.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}else return BindRemainingSegment(exp, cframe, env, globals);
				// Moves Word's end past the element just accepted.
				segment.setEnd(exp);
			}
			return BindRemainingSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchLiteral: empty stream when exp equals the Separator binding, the unchanged
		/// frame otherwise.
		/// </summary>
		public Flowable CheckLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(MatchLiteral(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same inversion as CheckLiteral, used for the first element of the segment.
		/// </summary>
		public Flowable CheckLiteralValue(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(MatchLiteralValue(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest runs from exp to the end of the list, so it includes the separator that stopped the
		/// scan.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, 
				                   new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Compares exp with the first value bound to Separator using equalp.
		/// </summary>
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!cframe.getBinding(LispSymbols.Separator).firstValue().equalp(exp))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchLiteralValue(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!cframe.getBinding(LispSymbols.Separator).firstValue().equalp(exp))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Body of closure id 3, run in an environment holding Separator, Word and Rest. If
		/// GreaterThan applied to SegmentLength of Rest and zero gives FALSE, it returns Segment
		/// applied to one element, StringSym of Word's elements. Otherwise that element is followed
		/// by the elements of StringSplit2 applied to Separator and SegmentRest of Rest, spliced in
		/// by crossAppend.
		/// </summary>
		public Flowable EvaluateSegmentCondition(Environment env, Globals globals){
			return (env.lookupVariable(LispSymbols.GreaterThan)
				.apply(env.lookupVariable(LispSymbols.SegmentLength)
				       .apply(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil), 
				           null,
				          globals)
				       .crossCons(ConversionConstants.ZeroValue.crossCons(Compound.nil)), 
				           null,
				      globals)
				.getHead() == Globals.FALSE
				?
				env.lookupVariable(LispSymbols.Segment)
				.apply(env.lookupVariable(LispSymbols.StringSym)
				       .apply(env.lookupVariable(LispSymbols.Word).crossAppend(Compound.nil), 
				           null,
				          globals).crossCons(Compound.nil),
				        null,
				       globals)
				:
				env.lookupVariable(LispSymbols.Segment)
				.apply(env.lookupVariable(LispSymbols.StringSym)
				       .apply(env.lookupVariable(LispSymbols.Word).crossAppend(Compound.nil), 
				           null,
				          globals)
				       .crossCons(env.lookupVariable(LispSymbols.StringSplit2)
				                  .apply(env.lookupVariable(LispSymbols.Separator)
				                         .crossCons(env.lookupVariable(LispSymbols.SegmentRest)
				                                    .apply(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil), 
				           null,
				                 globals).crossCons(Compound.nil)), 
				        null,
				                         globals).crossAppend(Compound.nil)), 
				        null,
				         globals)
				);
		}
		/// <summary>
		/// Closure id 2 matcher: exactly two arguments, the second an empty SegmentAtom; the frame
		/// holds only Separator.
		/// </summary>
		public Flowable MatchEmptySegmentPattern(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(LispSymbols.Separator,
				                                       (Flowable) exp.car));
				exp = exp.cdr;
				if(!(exp.car is SegmentAtom) || !((SegmentAtom)exp.car).isEmpty()){
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 2: Segment applied to no arguments.
		/// </summary>
		public Flowable ReturnEmptyBindings(Environment env, Globals globals){
			return env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Closure id 1 matcher: the first argument must be a string, whose characters become
		/// TheStringToFind; label 1 then matches the remaining arguments against it.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil){
				return MatchStringLiteral(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one further argument is required, and it must be a string.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchStringElement(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchStringElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom)
				return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchStringSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans positions left to right. S1 is the segment from iseg up to the current position,
		/// and at each position MatchStringPrefix tests whether TheStringToFind starts there.
		/// Example: finding "ab" in "cabd" fails at c, extends S1 to "c", then matches at a, giving
		/// S1 = "c" and S2 = "d".
		/// </summary>
		public Flowable MatchStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame cframe2 = cframe;
			Flowable aux = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// cframe2 keeps the frame without S1 so a resumed scan can bind a new S1 of its own.
			cframe = cframe.addBinding(new Binding(LispSymbols.S1, segment));
			while(exp != Compound.nil){
				if((aux = DelegateStringPrefixMatch(exp, cframe, env, globals)) != KStream.theEmptyStream){
					// Returns the first match at once and defers the rest: the label 0 promise
					// restarts the scan one position later, so further occurrences are produced
					// lazily and interleaved.
					return aux.interleave(new GenericPromise(this, 0, exp, iseg, cframe2, env, globals));
				} else {
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// At the end of the characters only an empty search string can still match, binding S1
			// to the whole string and S2 to nothing.
			return DelegateStringPrefixMatch(exp, cframe, env, globals);
		}
		public Flowable DelegateStringPrefixMatch(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchStringPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks TheStringToFind from its start to its end beside exp, failing on the first unequal
		/// character or if exp runs out; on success S2 is bound to what follows the match.
		/// </summary>
		public Flowable MatchStringPrefix(Compound exp, Frame cframe, Environment env, Globals globals){
			Compound end = null;
			Compound start = null;
			Sexp lista = cframe.getBinding(LispSymbols.TheStringToFind).firstValue();
			if(lista is SegmentAtom){
				SegmentAtom segment = (SegmentAtom) lista;
				
				end = segment.getEnd();
				start = segment.getStart();
			}else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			
			while(start != end){
				if(exp != Compound.nil){
					if(!exp.car.equalp(start.car))
						return KStream.theEmptyStream;
				}else return KStream.theEmptyStream;
				start = start.cdr;
				exp = exp.cdr;
			}
			return BindStringRemainder(exp, cframe, env, globals);
		}
		public Flowable BindStringRemainder(Compound exp, Frame cframe, Environment env, Globals globals){
			return AddStringRemainderBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 runs from the first character after the match to the end of the list.
		/// </summary>
		public Flowable AddStringRemainderBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(
				LispSymbols.S2, 
				new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Non-string arguments fail the match rather than raising an error.
		/// </summary>
		public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom)
				return MatchCharListValue(((StringAtom)exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCharListValue(Compound exp, Frame cframe, Environment env, Globals globals){
			return AddCharListBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The search characters are stored as a segment to the end of the list, which
		/// MatchStringPrefix walks until it reaches that end.
		/// </summary>
		public Flowable AddCharListBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(
				LispSymbols.TheStringToFind, 
				new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ReturnTrue(Environment env, Globals globals){
			return Globals.TRUE;
		}
		/// <summary>
		/// Closure id 0 matcher: any two-argument list matches with no bindings, and its body
		/// returns FALSE.
		/// </summary>
		public Flowable MatchTwoElementForm(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2){
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFalse(Environment env, Globals globals){
			return Globals.FALSE;
		}
		/// <summary>
		/// Resumes a deferred step. State layouts: labels 3 and 4 hold (rest, segment start, env,
		/// globals); label 1 holds (rest of args, env, globals); label 0 holds (position, segment
		/// start, frame without S1, env, globals); labels 2 and 5 hold only globals and evaluate a
		/// body per matched frame.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg){
			Flowable aux = null;
			switch(label){
				case 5:
					// Adjoins the matched frame onto the closure's own env field and passes the
					// result straight to the body.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					aux = EvaluateSegmentCondition(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					aux = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					aux = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					aux = ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					aux = MatchSingleElement((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					// Label 0 steps past the position that just matched before scanning again, so
					// the same occurrence is not found twice.
					aux = MatchStringSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return aux;
		}
		
		/// <summary>
		/// Selects which of the four matcher and body pairs apply runs.
		/// </summary>
		public int closureid = 0;

		public MatchClosure(int cid, Environment env, Globals globals)
			: base(env)

		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the matcher for closureid, then its body. With Callxoperator as exp, ids 3 and 1
		/// evaluate the body for every matched frame as a stream; otherwise only the head frame is
		/// used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch(closureid){
				case 3:
					aux = BindSingleVariable((Compound)args, env, globals);
					if((aux != KStream.theEmptyStream)){
						if(exp != LispSymbols.Callxoperator)
							result = EvaluateSegmentCondition(env.adjoin((Frame) aux.getHead()), globals);
						else result = aux.flatmap(new GenericInternalFunction(this, 5, globals));
					}
					break;
				case 2:
					aux = MatchEmptySegmentPattern((Compound)args, env, globals);
					if((aux != KStream.theEmptyStream)){
						result = ReturnEmptyBindings(env.adjoin((Frame) aux.getHead()), globals);
					}
					break;
				case 1:
					aux = MatchPatternSequence((Compound)args, env, globals);
					if((aux != KStream.theEmptyStream)){
						if(exp != LispSymbols.Callxoperator)
							result = ReturnTrue(env.adjoin((Frame) aux.getHead()), globals);
						else result = aux.flatmap(new GenericInternalFunction(this, 2, globals));
					}
					break;
				case 0:
					aux = MatchTwoElementForm((Compound)args, env, globals);
					if((aux != KStream.theEmptyStream)){
						result = ReturnFalse(env.adjoin((Frame) aux.getHead()), globals);
					}
					break;
			}
			// On a failed match, Callxoperator yields the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if(aux == KStream.theEmptyStream){
				if(exp == LispSymbols.Callxoperator){
					result = KStream.theEmptyStream;
				} else  if(exp is SymbolAtom){
					result = exp;
				} else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same closure id to another environment; globals can be null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	}
}
