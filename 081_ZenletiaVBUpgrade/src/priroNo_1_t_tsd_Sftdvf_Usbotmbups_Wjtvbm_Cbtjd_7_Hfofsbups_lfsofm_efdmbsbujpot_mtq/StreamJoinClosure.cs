/*
 * Runs one of four argument patterns, chosen by closureid, and pairs each with a body that builds
 * its result by looking up functions in the environment and applying them. apply runs the chosen
 * matcher on the argument list. A matcher binds pieces of the list into a fresh frame, or returns
 * KStream.theEmptyStream on a mismatch. A plain call runs the body once, on the head frame
 * adjoined to the closure's environment. A CallXOperator call flatmaps every frame through a
 * GenericInternalFunction that re-enters call with a label naming the body. call stores each
 * adjoined environment in the static InternalFunction.addjoinresult before the body runs, so that
 * value is shared beyond this instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
	
	
	[SerializableAttribute()]
	public class StreamJoinClosure : ClosureAtom {
		
		/// <summary>
		/// Pattern selector read by apply: 0 pairs BindTwoSegments with BuildSegmentJoin, 1 pairs
		/// BindTwoVariables with BuildConditionalJoin, 2 pairs ProcessTail with ComputeFinalJoin,
		/// and 3 pairs ExpandHead with CrossJoinResult.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is accepted but not stored, which is why getcopy can pass null.
		/// </summary>
		public StreamJoinClosure(int cid, Environment env, Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry for flatmap: labels 0, 1, 3 and 4 run a body on one matched frame,
		/// with state holding only globals, while label 2 resumes ProcessTail's match with state
		/// holding the remaining list, the environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			/* Assignment and other sequencing */
			Flowable k5 = null;
			switch (label) {
			    
				case 4:
				  {
					// Adjoins the head of the incoming frame to the closure's environment so that
					// the body's lookupVariable calls see the matched bindings.
					InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
					k5 = this.CrossJoinResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				  }
				    
				case 3:
				  {
					InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
					k5 = this.ComputeFinalJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				  }
				    
				case 2:
				  {
					// Here arg is a frame produced by EvalWrappedTail, and the saved list tail
					// must still hold exactly one IdKey form.
					k5 = this.EvalSingle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				  }
				    
				case 1:
				  {
					InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
					k5 = this.BuildConditionalJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				  }
				    
				case 0:
				  {
					InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
					k5 = this.BuildSegmentJoin(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				  }
				    
			}
			
			return k5;

		}
		
		
		/// <summary>
		/// A plain call only uses the head frame, whereas a CallXOperator call produces one body
		/// result per frame through flatmap, using the labels 4, 3, 1 and 0 that call maps back to
		/// the same bodies.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			/* Assignment and other sequencing */
			Flowable result = null;
			Flowable frames = null;
			switch (this.closureid) {
			    
				case 3:
				  {
					frames = this.ExpandHead(args, this.env, globals);
					// The empty stream is compared by reference, so only the shared theEmptyStream
					// instance counts as a mismatch.
					if (((object)frames) != ((object)KStream.theEmptyStream)) {
						if (((object)exp) != ((object)KeywordSymbols.CallXOperator)) {
							result = this.CrossJoinResult(this.env.adjoin(((Frame)(frames.getHead()))), globals);
						}
						else {
							result = frames.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				  }
				    
				case 2:
				  {
					frames = this.ProcessTail(args, this.env, globals);
					if (((object)frames) != ((object)KStream.theEmptyStream)) {
						if (((object)exp) != ((object)KeywordSymbols.CallXOperator)) {
							result = this.ComputeFinalJoin(this.env.adjoin(((Frame)(frames.getHead()))), globals);
						}
						else {
							result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				  }
				    
				case 1:
				  {
					frames = this.BindTwoVariables(args, this.env, globals);
					if (((object)frames) != ((object)KStream.theEmptyStream)) {
						if (((object)exp) != ((object)KeywordSymbols.CallXOperator)) {
							result = this.BuildConditionalJoin(this.env.adjoin(((Frame)(frames.getHead()))), globals);
						}
						else {
							result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				  }
				    
				case 0:
				  {
					frames = this.BindTwoSegments(args, this.env, globals);
					if (((object)frames) != ((object)KStream.theEmptyStream)) {
						if (((object)exp) != ((object)KeywordSymbols.CallXOperator)) {
							result = this.BuildSegmentJoin(this.env.adjoin(((Frame)(frames.getHead()))), globals);
						}
						else {
							result = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				  }
				    
			}
			
			/* IF statement */
			if (((object)frames) == ((object)KStream.theEmptyStream)) {
				// After a mismatch, a CallXOperator call yields an empty stream, a symbol exp is
				// handed back unchanged, and any other exp raises OutOfTheLanguageException.
				if (((object)exp) == ((object)KeywordSymbols.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			// Stays null when closureid is outside 0 to 3, because frames is then null rather than
			// the empty stream.
			return result;

		}
		
		
		/// <summary>
		/// Keeps the pattern selector but rebinds to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamJoinClosure(this.closureid, env, null);
		}
		
		
		/// <summary>
		/// Needs at least two elements: for (a b c d) it binds Type to a, GenericTypes to b and
		/// ParamQuery to a segment over (c d). For (a b) the segment is over an empty list, and for
		/// (a) or () there is no match.
		/// </summary>
		public Flowable ExpandHead(Compound exp, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			Frame frame = PairFrame.nil;
			/* IF statement */
			bool if689 = ((object)exp) != ((object)Compound.nil);
			if (if689) {
				frame = frame.addBinding(new Binding(KeywordSymbols.Type, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			
			/* IF statement */
			bool if691 = ((object)exp) != ((object)Compound.nil);
			if (if691) {
				frame = frame.addBinding(new Binding(KeywordSymbols.GenericTypes, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return this.BindSegment(exp, exp, frame, env, globals);

		}
		
		
		/// <summary>
		/// Wraps the rest of the list in a SegmentAtom so that ParamQuery stands for zero or more
		/// trailing arguments.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.ParamQuery, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
		}
		
		
		/// <summary>
		/// Applies GenericUserType to one list. The list starts with ResResult applied to Type,
		/// followed by the ResResult of GenericTypes and then the ResResult of ParamQuery joined by
		/// crossAppend.
		/// </summary>
		public Flowable CrossJoinResult(Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return env.lookupVariable(KeywordSymbols.GenericUserType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.GenericTypes).crossCons(((Flowable)(Compound.nil))), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.ParamQuery).crossCons(((Flowable)(Compound.nil))), null, globals).crossAppend(((Flowable)(Compound.nil))))), null, globals);
		}
		
		
		/// <summary>
		/// Ignores the first element, requires the second to be a This form with no arguments, then
		/// continues through label 2. For example, (x (This) (IdKey n)) binds RightSide to n, while
		/// a fourth element or a missing one fails.
		/// </summary>
		public Flowable ProcessTail(Compound exp, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			Frame frame = PairFrame.nil;
			/* IF statement */
			bool if540 = ((object)exp) != ((object)Compound.nil);
			if (if540) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			
			/* IF statement */
			bool if542 = ((object)exp) != ((object)Compound.nil);
			if (if542) {
				// EvalWrappedTail returns either a frame or the empty stream, and flatmap over the
				// empty stream skips the label 2 continuation.
				Flowable f801 = EvalWrappedTail(exp.car, frame, env, globals);
				StreamJoinClosure func802 = this;
				int newLabel803 = 2;
				object[] anon804 = new object[] { exp.cdr, env, globals };
				return f801.flatmap(new GenericInternalFunction(func802, newLabel803, anon804));
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Fails unless exactly one element remains, so the IdKey form must be the last argument.
		/// </summary>
		public Flowable EvalSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			bool if543 = ((object)exp) == ((object)Compound.nil) || !(((object)exp.cdr) == ((object)Compound.nil));
			if (if543) {
				return KStream.theEmptyStream;
			}
			else {
				return this.EvalWrappedExpression(exp.car, cframe, env, globals);
			}
			
		}
		
		
		/// <summary>
		/// wfeFunctorCheckExpression returns the form when it is headed by IdKey and null
		/// otherwise, and the form's cdr holds its arguments.
		/// </summary>
		public Flowable EvalWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			Sexp tmp689 = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdKey);
			bool if545 = !(((object)tmp689) == null);
			if (if545) {
				return this.BindSingleVariable(((Compound)(tmp689)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// The IdKey form must carry exactly one argument, which becomes RightSide.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			bool if546 = ((object)exp) == ((object)Compound.nil) || !(((object)exp.cdr) == ((object)Compound.nil));
			if (if546) {
				return KStream.theEmptyStream;
			}
			else {
				/* Assignment and other sequencing */
				cframe = cframe.addBinding(new Binding(KeywordSymbols.RightSide, ((Flowable)(exp.car))));
				return cframe;
			}
			
		}
		
		
		/// <summary>
		/// Same functor check as EvalWrappedExpression, but for a This form.
		/// </summary>
		public Flowable EvalWrappedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			Sexp tmp690 = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.This);
			bool if547 = !(((object)tmp690) == null);
			if (if547) {
				return this.RequireEmptyTail(((Compound)(tmp690)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// The This form must have no arguments, and on a match the frame passes through unchanged.
		/// </summary>
		public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			bool if548 = ((object)exp) == ((object)Compound.nil);
			if (if548) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Applies UserTypeType to a one-element list: the StringAppend of the current module name,
		/// the DotStringAtom constant and RightSide.
		/// </summary>
		public Flowable ComputeFinalJoin(Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return env.lookupVariable(KeywordSymbols.UserTypeType).apply(env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(((Sexp)SexpressionConstants.DotStringAtom).crossCons(env.lookupVariable(KeywordSymbols.RightSide).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Needs exactly three elements: for (ns l (IdKey r)) it binds CutNamespace to ns, LeftSide
		/// to l and RightSide to r.
		/// </summary>
		public Flowable BindTwoVariables(Compound exp, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			Frame frame = PairFrame.nil;
			/* IF statement */
			bool if551 = ((object)exp) != ((object)Compound.nil);
			if (if551) {
				frame = frame.addBinding(new Binding(KeywordSymbols.CutNamespace, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			
			/* IF statement */
			bool if553 = ((object)exp) != ((object)Compound.nil);
			if (if553) {
				frame = frame.addBinding(new Binding(KeywordSymbols.LeftSide, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			
			/* IF statement */
			bool if555 = (((object)exp) != ((object)Compound.nil)) ? !(((object)exp.cdr) == ((object)Compound.nil)) : (true);
			if (if555) {
				return KStream.theEmptyStream;
			}
			else {
				return this.EvalSingleArgument(exp.car, frame, env, globals);
			}
			
		}
		
		
		public Flowable EvalSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			Sexp tmp692 = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdKey);
			bool if557 = !(((object)tmp692) == null);
			if (if557) {
				return this.BindOneVariable(((Compound)(tmp692)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Binds RightSide when the IdKey form has exactly one argument, as BindSingleVariable
		/// does.
		/// </summary>
		public Flowable BindOneVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			/* IF statement */
			bool if558 = ((object)exp) == ((object)Compound.nil) || !(((object)exp.cdr) == ((object)Compound.nil));
			if (if558) {
				return KStream.theEmptyStream;
			}
			else {
				/* Assignment and other sequencing */
				cframe = cframe.addBinding(new Binding(KeywordSymbols.RightSide, ((Flowable)(exp.car))));
				return cframe;
			}
			
		}
		
		
		/// <summary>
		/// Applies StringQuery to CutNamespace. When the head of that result is Globals.FALSE, the
		/// argument is the StringAppend of LeftSide formatted through FormatExpression,
		/// DotStringAtom and RightSide; otherwise it is the CutNamespace value itself. UserTypeType
		/// is then applied to that one argument.
		/// </summary>
		public Flowable BuildConditionalJoin(Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return env.lookupVariable(KeywordSymbols.UserTypeType).apply((((object)env.lookupVariable(KeywordSymbols.StringQuery).apply(env.lookupVariable(KeywordSymbols.CutNamespace).crossCons(((Flowable)(Compound.nil))), null, globals).getHead()) == ((object)Globals.FALSE) ? env.lookupVariable(KeywordSymbols.StringAppend).apply(MUtils.the_sexecuting(KeywordSymbols.GetExprRes, env.lookupVariable(KeywordSymbols.FormatExpression)).apply(env.lookupVariable(KeywordSymbols.LeftSide).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Sexp)SexpressionConstants.DotStringAtom).crossCons(env.lookupVariable(KeywordSymbols.RightSide).crossCons(((Flowable)(Compound.nil))))), null, globals) : env.lookupVariable(KeywordSymbols.CutNamespace)).crossCons(((Flowable)(Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Same shape as ExpandHead, but the first two elements are bound to CutNamespace and
		/// UserType and the rest becomes the Assigns segment.
		/// </summary>
		public Flowable BindTwoSegments(Compound exp, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			Frame frame = PairFrame.nil;
			/* IF statement */
			bool if562 = ((object)exp) != ((object)Compound.nil);
			if (if562) {
				frame = frame.addBinding(new Binding(KeywordSymbols.CutNamespace, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			
			/* IF statement */
			bool if564 = ((object)exp) != ((object)Compound.nil);
			if (if564) {
				frame = frame.addBinding(new Binding(KeywordSymbols.UserType, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return this.BindSegmentFrame(exp, exp, frame, env, globals);

		}
		
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Assigns, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
		}
		
		
		/// <summary>
		/// Uses the same StringQuery test on CutNamespace to choose UserType when FALSE and
		/// CutNamespace otherwise. ResResult of that choice is placed before the ResResult of
		/// Assigns, and UserTypeType is applied to the combined list.
		/// </summary>
		public Flowable BuildSegmentJoin(Environment env, Globals globals) {
			/* Assignment and other sequencing */
			return env.lookupVariable(KeywordSymbols.UserTypeType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply((((object)env.lookupVariable(KeywordSymbols.StringQuery).apply(env.lookupVariable(KeywordSymbols.CutNamespace).crossCons(((Flowable)(Compound.nil))), null, globals).getHead()) == ((object)Globals.FALSE) ? env.lookupVariable(KeywordSymbols.UserType) : env.lookupVariable(KeywordSymbols.CutNamespace)).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Assigns).crossCons(((Flowable)(Compound.nil))), null, globals).crossAppend(((Flowable)(Compound.nil)))), null, globals);
		}
	}
}
