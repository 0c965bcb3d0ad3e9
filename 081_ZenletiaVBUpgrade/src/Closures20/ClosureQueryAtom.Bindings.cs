/*
 * Gives a query closure its pattern-binding steps and its label dispatcher. The matching methods
 * take an argument list and a frame. Each returns either that frame with new bindings, standing
 * for one solution, or the empty stream when the list has the wrong shape. FlatMapRest chains
 * ExpandSegment, BindSegmentElements and BindSegment, then sends each resulting frame through
 * label 0 into BindFirstElement, so X, Rest and RefName are bound along one frame chain. call
 * routes a numeric label, its saved state array and the incoming value to a method; labels 1 and 5
 * first adjoin the incoming frame to the closure's environment.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ClosureQueryAtom:ClosureAtom {
		/// <summary>
		/// Reached through label 5, so RefName, Name, Type and Rest resolve from the adjoined
		/// frame. It first defines Dimensions as Getarraydimensions applied to two arguments: the
		/// StringAppend of RefName, VbNameTable.DotText and Name, and FALSE. forceAllSolutions is
		/// called on what defineVariable returns, so that work is done here, before Dimensions is
		/// looked up in the next statement.
		/// </summary>
		public Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Sexp)env.defineVariable((UpgradeSymbols.Dimensions), env.lookupVariable((UpgradeSymbols.Getarraydimensions)).apply(env.lookupVariable((UpgradeSymbols.StringAppend)).apply(env.lookupVariable((UpgradeSymbols.RefName)).crossCons(((Sexp)VbNameTable.DotText).crossCons(env.lookupVariable((UpgradeSymbols.Name)).crossCons(Compound.nil))),null,globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
			// Segment gets two kinds of arguments. First comes AmpArg of a two-item list: AmpArray
			// of Type followed by what MapSegment yields for Dimensions with a new closure of id
			// 3, then Name. After that come the elements of FixArgDeclArrays applied to Rest and
			// RefName, added by crossAppend.
			return env.lookupVariable((UpgradeSymbols.Segment)).apply(env.lookupVariable((UpgradeSymbols.AmpArg)).apply(env.lookupVariable((UpgradeSymbols.AmpArray)).apply(env.lookupVariable((UpgradeSymbols.Type)).crossCons(env.lookupVariable((UpgradeSymbols.MapSegment)).apply(new ClosureQueryAtom(3,env,globals).crossCons(env.lookupVariable((UpgradeSymbols.Dimensions)).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals).crossCons(env.lookupVariable((UpgradeSymbols.Name)).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable((UpgradeSymbols.FixArgDeclArrays)).apply(env.lookupVariable((UpgradeSymbols.Rest)).crossCons(env.lookupVariable((UpgradeSymbols.RefName)).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals); 
		} // End of method ExecuteQuery
		
		/// <summary>
		/// Matches an argument list of exactly one element and binds X to it, starting from an
		/// empty frame. For example, (a) gives the frame {X: a}, while () or (a b) give the empty
		/// stream, meaning no solution.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame frame = PairFrame.nil; 
			// The test fails for nil and for any list with a second element, so only a one-element
			// list reaches the binding.
			if( !(exp==Compound.nil || exp.cdr != Compound.nil)) {
				{ 
					frame = frame.addBinding(new Binding((UpgradeSymbols.X), exp.car)); 
					return frame; 
				} 
			} else {
				return KStream.theEmptyStream; 
			}
		} // End of method BindSingleArgument
		
		public Flowable ApplyToDefaultArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Flowable self = env.lookupVariable((UpgradeSymbols.AmpTo)); 
			// The one-element list holding VbNameTable.IntegerMinusOne is built on first use and
			// cached in VbNameTable.CompoundSlot10, so later calls reuse the same Compound.
			return self.apply(((VbNameTable.CompoundSlot10)!=null?VbNameTable.CompoundSlot10 :(VbNameTable.CompoundSlot10 = new Compound((Sexp)VbNameTable.IntegerMinusOne,(Compound)Compound.nil))),null,globals); 
		} // End of method ApplyToDefaultArgs
		
		/// <summary>
		/// Matches a list shaped (segment refname). For (&lt;seg a b c&gt; r), ExpandSegment binds
		/// X=a and Rest=&lt;seg b c&gt;. Label 0 then sends each such frame, together with the
		/// remaining list (r), to BindFirstElement, which adds RefName=r.
		/// </summary>
		public Flowable FlatMapRest(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame frame = PairFrame.nil; 
			if( exp!=Compound.nil) {
				// The saved state {exp.cdr, env, globals} lines up with case 0 in call, which
				// reads the list, environment and globals in that order and takes the frame from
				// arg.
				return ExpandSegment(exp.car, frame, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, (int)(0), new object[] {exp.cdr, env, globals})); 
			} else {
				return KStream.theEmptyStream; 
			}
		} // End of method FlatMapRest
		
		/// <summary>
		/// Adds RefName to the given frame only when the list has exactly one element. A longer or
		/// empty tail rejects the whole match.
		/// </summary>
		public Flowable BindFirstElement(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if( !(exp==Compound.nil || exp.cdr != Compound.nil)) {
				{ 
					cframe = cframe.addBinding(new Binding((UpgradeSymbols.RefName), exp.car)); 
					return cframe; 
				} 
			} else {
				return KStream.theEmptyStream; 
			}
		} // End of method BindFirstElement
		
		/// <summary>
		/// Only a SegmentAtom can match. Any other expression in the first position yields no
		/// solutions.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if( exp is SegmentAtom) {
				return BindSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals); 
			} else {
				return KStream.theEmptyStream; 
			}
		} // End of method ExpandSegment
		
		/// <summary>
		/// Needs a segment with at least one element. It binds X to the head, and an empty segment
		/// gives no solutions. For (a b c), X becomes a and (b c) is passed on.
		/// </summary>
		public Flowable BindSegmentElements(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if( exp!=Compound.nil) {
				cframe = cframe.addBinding(new Binding((UpgradeSymbols.X), exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream; 
			}
			// The same remaining list is passed as both list arguments.
			return BindSegment(exp,exp,cframe,env,globals);
		} // End of method BindSegmentElements
		
		/// <summary>
		/// Binds Rest to a new SegmentAtom wrapping the remaining list, which may be nil. The
		/// assignment's value, the extended frame, is the single solution returned.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Binding((UpgradeSymbols.Rest), new SegmentAtom(exp,Compound.nil))); 
		} // End of method BindSegment
		
		/// <summary>
		/// Reached through label 1 after a frame is adjoined. It applies Segment to X followed by
		/// the elements of FixArgDeclArrays applied to Rest and RefName. This mirrors the tail of
		/// ExecuteQuery but puts X in first place.
		/// </summary>
		public Flowable BuildAppendQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable((UpgradeSymbols.Segment)).apply(env.lookupVariable((UpgradeSymbols.X)).crossCons(env.lookupVariable((UpgradeSymbols.FixArgDeclArrays)).apply(env.lookupVariable((UpgradeSymbols.Rest)).crossCons(env.lookupVariable((UpgradeSymbols.RefName)).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals); 
		} // End of method BuildAppendQuery
		
		/// <summary>
		/// Succeeds with an empty frame only for a two-element list whose first element is an empty
		/// SegmentAtom. The second element is neither checked nor bound.
		/// </summary>
		public Flowable CheckEmptySegmentPair(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame frame = PairFrame.nil; 
			// Any length other than 2 leaves cond true and falls to the empty-stream branch.
			bool cond = !(exp.Length()==2); 
			if(!cond) {
				// For (<empty seg> r) the result is one solution with no bindings. For (<seg a> r)
				// or (x y) where x is not a segment, it is no solution.
				cond = (exp.car is SegmentAtom && ((SegmentAtom)(exp.car)).isEmpty());
				if(!cond) {
					return KStream.theEmptyStream; 
				} else {
					exp = exp.cdr;
					exp = exp.cdr;
					return frame; 
				}
			} else {
				return KStream.theEmptyStream; 
			}
		} // End of method CheckEmptySegmentPair
		
		public Flowable ApplyToNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Applies Segment to an empty argument list.
			return env.lookupVariable((UpgradeSymbols.Segment)).apply((Compound)Compound.nil,null,globals); 
		} // End of method ApplyToNil
		
		/// <summary>
		/// Continuation entry point for this closure. In most cases state holds {list, environment,
		/// globals} and arg is the frame produced by the previous step. Cases that read five state
		/// slots carry their own frame in state[2] and ignore arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) { 
			Flowable result=null; 
			bool cond2;switch (label) {
				case (34):
				{ 
					result = this.MatchCompound((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				// Guard case: a FALSE test result prunes the branch to the empty stream. Any other
				// value lets through the stream saved in state[0]. Cases 21 and 17 follow the same
				// rule.
				case (33):
				cond2 = (arg==Globals.FALSE);
				if(!cond2) {
				{ 
					result = (Flowable) state[0]; 
				} 
				
				} else {
					return KStream.theEmptyStream; 
				}
				break;
				case (32):
				{ 
					result = this.ExpandRest((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (31):
				{ 
					result = this.MatchRestElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (30):
				{ 
					result = this.ExpandRestElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (29):
				{ 
					result = this.BindRestElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (28):
				{ 
					result = this.ContinueRestBinding((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (27):
				{ 
					result = this.ContinueRestExpansion((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				// Here state[0] is a list and only its cdr is passed on, so the step moves one
				// element further. Cases 20, 14, 11, 9, 7 and 6 do the same.
				case (26):
				{ 
					result = this.MatchRestTail(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (25):
				{ 
					result = this.ContinueRestMatch((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (24):
				{ 
					// Combines MatchPrimary's stream with MatchAlternative through interleave. The
					// alternative is wrapped in a promise of label 23 over the same four state
					// values, so it is built only when forced.
					result = this.MatchPrimary((Sexp) state[0],(Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]).interleave((Forzable) new GenericPromise(this, (int)(23), new object[] {(Sexp) state[0],(Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]})); 
				} 
				break;
				case (23):
				{ 
					result = this.MatchAlternative((Sexp) state[0],(Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]); 
				} 
				break;
				case (22):
				{ 
					result = this.ContinueCompoundMatch((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (21):
				cond2 = (arg==Globals.FALSE);
				if(!cond2) {
				{ 
					result = (Flowable) state[0]; 
				} 
				
				} else {
					return KStream.theEmptyStream; 
				}
				break;
				case (20):
				{ 
					result = this.MatchSegmentTail(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (19):
				{ 
					result = this.ContinueSegmentMatch((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (18):
				{ 
					result = this.ContinueElementMatch((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (17):
				cond2 = (arg==Globals.FALSE);
				if(!cond2) {
				{ 
					result = (Flowable) state[0]; 
				} 
				
				} else {
					return KStream.theEmptyStream; 
				}
				break;
				case (16):
				{ 
					result = this.MatchSingleElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (15):
				{ 
					result = this.ReturnFrameIfSingle((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (14):
				{ 
					result = this.MatchSegmentIterative(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (13):
				{ 
					result = this.AcceptIfSingleNonNil((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (12):
				{ 
					result = this.MatchHeadPredicate((Sexp) state[0],(Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]); 
				} 
				break;
				case (11):
				{ 
					result = this.InterleaveSegments(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (10):
				{ 
					result = this.FlatMapSegments((Compound) state[0],(Compound) state[1],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]); 
				} 
				break;
				case (9):
				{ 
					result = this.MatchSegments(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (8):
				{ 
					result = this.MatchFlatSegments((Compound) state[0],(Compound) state[1],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Globals) state[3]); 
				} 
				break;
				case (7):
				{ 
					result = this.MatchSegmentSequence(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (6):
				{ 
					result = this.MatchSequenceRest(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]); 
				} 
				break;
				case (5):
				{ 
					// The frame at the head of arg is adjoined to the closure's own environment,
					// which ExecuteQuery then reads its variables from. The result passes through
					// the static InternalFunction.addjoinresult field and is used right away. Here
					// state[0] holds only the globals.
					InternalFunction.addjoinresult=env.adjoin((Frame)(arg.getHead())); 
					result = this.ExecuteQuery(InternalFunction.addjoinresult,(Globals) state[0]); 
				} 
				break;
				case (4):
				{ 
					result = this.BindSingleElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (3):
				{ 
					result = this.ExpandSegmentSequence((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (2):
				{ 
					result = this.BindSingleArgument((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
				case (1):
				{ 
					InternalFunction.addjoinresult=env.adjoin((Frame)(arg.getHead())); 
					result = this.BuildAppendQuery(InternalFunction.addjoinresult,(Globals) state[0]); 
				} 
				break;
				// Continuation used by FlatMapRest: it binds RefName from the rest of the argument
				// list onto each frame that the segment expansion produced.
				case (0):
				{ 
					result = this.BindFirstElement((Compound) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]); 
				} 
				break;
			}
			return result;
		} // End of method call
		//constructor
		public int closureid = 0;
		/// <summary>
		/// Stores the closure id and passes the environment to the base class, where call's cases 1
		/// and 5 get the env they adjoin frames to. ExecuteQuery creates one of these closures with
		/// id 3 for MapSegment.
		/// </summary>
		public ClosureQueryAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		} // End of constructor
	}
}
