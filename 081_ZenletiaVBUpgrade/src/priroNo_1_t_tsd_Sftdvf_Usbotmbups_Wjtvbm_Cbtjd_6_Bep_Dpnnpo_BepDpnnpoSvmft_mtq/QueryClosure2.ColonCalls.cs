/*
 * Matches colon-call and funcall expressions against fixed shapes and rebuilds new expressions
 * from the bindings they produce. MatchColonCall and MatchFuncall check the functor and match the
 * first argument, then hand each resulting frame, together with the remaining arguments, to tagged
 * GenericInternalFunction or GenericPromise objects. A colon id's single string is split into
 * characters, and these are divided at an element equalp to MigrationConstants.z1209055 into
 * CompName and EventName segments; MatchCompNameSegment does the same split on a list it is given
 * directly. KStream.theEmptyStream means no match, and a Frame returned in its place is a stream
 * with one solution. BuildColonCall and BuildFuncall read those bindings back from the Environment
 * and assemble the output.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.Reports;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
    using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public partial class QueryClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Splits exp into a CompName prefix, one z1209055 element and an EventName tail, trying
		/// each split point from the left. With K for the constant, (a b K c) yields CompName (a b)
		/// and EventName (c). For (a K b K c), the split at index 1 fails because EventName then
		/// meets the second K, so the first success is CompName (a K b) and EventName (c).
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Keeps the frame from before the CompName binding so the deferred promise resumes from
		// the unbound state.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions= null;
		// The segment starts empty (iseg to exp) and the same object is bound, so each later
		// setEnd also changes what the binding in cframe covers.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,segmentAtom));
		
		 while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  // Trying the separator before advancing lets CompName end just before the constant at
		  // the current position.
		  if (((solutions = MatchSeparator(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
		  {
		   // Returns at the first split that matches; the promise carries the current position,
		   // the segment start and the unbound frame so that other alternatives can be produced
		   // later, interleaved with these solutions.
		   return  solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,21,exp,iseg,savedFrame,env,globals));
		  }
		
		  // Advancing and then moving the end keeps CompName covering every element before the new
		  // position.
		  exp = exp.cdr; 
		  segmentAtom.setEnd(exp); 
		 }
		 // Here exp is nil, so MatchSeparator returns the empty stream; a list with no successful
		 // split has no solutions.
		 return  MatchSeparator(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only when exp is non-empty and its first element is equalp z1209055; it drops
		/// that element and matches the rest as the event name.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 // The double negation reads as: exp is not nil and exp.car equals the constant.
		 if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  || ! (exp.car.equalp(MigrationConstants.z1209055))) ) 
		 {
		  exp = exp.cdr; 
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 // exp is passed as both position and segment start, so EventName starts as an empty
		 // segment just after the constant.
		 return  MatchEventName(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds EventName to the run of elements from iseg to the end of the list, failing if any
		/// of them equals z1209055. For (c d) this gives EventName (c d); for (b K c) it gives no
		/// solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		// As in MatchCompNameSegment, the bound segment is mutated in place as the loop extends
		// it.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName,segmentAtom));
		
		 while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  // Each element is checked against savedFrame, the frame without the EventName binding,
		  // and not against cframe.
		  if (((solutions = MatchEventChar(exp.car,savedFrame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
		  {
		   exp = exp.cdr;
		   // With exactly one solution, its frame is taken as the new savedFrame and the loop goes
		   // on without building a stream.
		   if (solutions.isSingletonStream()) 
		   {
		    savedFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions.getHead()));
		   } 
		   else 
		   {
		    // With several solutions, the rest of the match from the advanced position is handed
		    // to the tagged function, once for each frame.
		    return  solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,exp,iseg,env,globals));
		   }
		  } else 
		  {
		   // exp is non-nil in this branch, so MatchEventEnd returns the empty stream: a z1209055
		   // element inside the event name rejects this split.
		   return  MatchEventEnd(exp,cframe,env,globals);
		  }
		
		  // The end is moved only after exp has been advanced past an accepted element, so
		  // EventName includes that element.
		  segmentAtom.setEnd(exp); 
		 }
		 // The loop finishes only at nil, so this returns cframe with EventName covering the whole
		 // remaining list, which may be empty.
		 return  MatchEventEnd(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts any element except one equalp z1209055, and returns the frame unchanged as a
		/// single solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! (IsSeparator(exp,cframe,env,globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 return  cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, which makes the event name run to the last
		/// element.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  return  cframe;
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Yields cframe exactly when exp is equalp MigrationConstants.z1209055, and otherwise no
		/// solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! exp.equalp(MigrationConstants.z1209055)) 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 return  cframe;
		}
		/// <summary>
		/// Builds the colon-call output from Environment variables that a match has set: Reference,
		/// EventName and Params.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildColonCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// EventName holds a segment of elements. Appending it onto nil and applying StringType
		// replaces the variable with StringType's result. The assignment's stream is forced here,
		// before the return expression reads EventName again.
		env.setVariable(Symbols.EventName,env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		 // Applies ColonCall to a list headed by Reference and followed by the elements of
		 // AdoCommonCallEventParamCorrection's result, which is called with EventName and Params.
		 return  env.lookupVariable(Symbols.ColonCall).apply(env.lookupVariable(Symbols.Reference).crossCons(env.lookupVariable(Symbols.AdoCommonCallEventParamCorrection).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by the ColonCall functor;
		/// otherwise only the arguments in its cdr are matched.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonCall)) != null)) 
		 {
		  return  MatchColonCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// An empty argument list has no target, so it gives no solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
		 {
		  // The first argument must match as a colon-call target. Each resulting frame is passed
		  // on with the remaining arguments to the function tagged 19.
		  return  MatchColonCallTarget(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,exp.cdr,env,globals));
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Always succeeds; the parameters are whatever arguments follow the target.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 return  BindColonCallParams(exp,exp,cframe,env,globals);
		}
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColonCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 // Binds Params to a segment running from exp to nil, covering all remaining arguments,
		 // including none. iseg is not used. The new frame is returned as the single solution.
		 return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Only a ColonId target can match. The whole target expression goes with each frame to the
		/// function tagged 18, not just its parts.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
		solutions = MatchColonId(exp,cframe,env,globals);
		 // Flatmapping the empty stream gives no solutions, so a non-ColonId target ends the match
		 // here.
		 return  solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,exp,env,globals));
		}
		/// <summary>
		/// Binds Reference to the given expression as is and returns the frame as the single
		/// solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference,exp));
		 return  cframe;
		}
		/// <summary>
		/// Same functor test as MatchColonCall, here for ColonId, followed by checks on its
		/// argument list.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonId)) != null)) 
		 {
		  return  MatchColonIdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// The ColonId must have exactly one argument: the list is non-empty and its cdr is nil.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
		 {
		  return  MatchColonIdString(exp.car,cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// The single argument must be a StringAtom, whose characters then form the list to be
		/// split; any other atom or compound gives no solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
		 {
		  return  MatchColonIdChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Starts the split with an empty CompName segment at the first character.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 return  MatchColonIdCompName(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same left-to-right split as MatchCompNameSegment, applied to the string's characters,
		/// with the promise tagged 17. For the characters a, b, K, c, with K equalp z1209055,
		/// CompName binds (a b) and EventName binds (c).
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdCompName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions= null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,segmentAtom));
		
		 while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  // A separator at the current position ends CompName just before it.
		  if (((solutions = MatchColonIdSeparator(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
		  {
		   // The promise keeps the position, segment start and pre-binding frame so that other
		   // splits can be produced later.
		   return  solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,17,exp,iseg,savedFrame,env,globals));
		  }
		
		  exp = exp.cdr; 
		  segmentAtom.setEnd(exp); 
		 }
		 // exp is nil here, so this returns the empty stream: a string with no usable separator
		 // does not match.
		 return  MatchColonIdSeparator(exp,cframe,env,globals);
		}
		/// <summary>
		/// Requires the current character to be equalp z1209055, skips it, and starts EventName at
		/// the following character.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  || ! (exp.car.equalp(MigrationConstants.z1209055))) ) 
		 {
		  exp = exp.cdr; 
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 return  MatchColonIdEventName(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// The event name must run to the end of the string without another z1209055; a later one
		/// makes this split fail, and the caller then tries a later one.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdEventName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName,segmentAtom));
		
		 while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  // Each character is tested against the frame without the EventName binding.
		  if (((solutions = MatchColonIdEventChar(exp.car,savedFrame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
		  {
		   exp = exp.cdr;
		   if (solutions.isSingletonStream()) 
		   {
		    savedFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions.getHead()));
		   } 
		   else 
		   {
		    // With several solutions, the rest is resumed for each frame through the function
		    // tagged 16, starting from the advanced position.
		    return  solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,exp,iseg,env,globals));
		   }
		  } else 
		  {
		   // Since exp is non-nil here, this yields no solution.
		   return  MatchColonIdEventEnd(exp,cframe,env,globals);
		  }
		
		  // The end moves after the advance, so the accepted character is inside EventName.
		  segmentAtom.setEnd(exp); 
		 }
		 return  MatchColonIdEventEnd(exp,cframe,env,globals);
		}
		/// <summary>
		/// Rejects only the z1209055 element and passes the frame through unchanged for any other
		/// character.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdEventChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! (IsColonIdSeparator(exp,cframe,env,globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 return  cframe;
		}
		/// <summary>
		/// Succeeds only when the whole character list has been consumed.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColonIdEventEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
		 {
		  return  cframe;
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Yields cframe when exp is equalp z1209055, and otherwise the empty stream.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsColonIdSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! exp.equalp(MigrationConstants.z1209055)) 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		 return  cframe;
		}
		/// <summary>
		/// Builds the funcall output from the same EventName, Params and Reference variables, plus
		/// Item.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFuncall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// As in BuildColonCall, EventName is replaced by StringType's result and the assignment is
		// forced before the next lookups.
		env.setVariable(Symbols.EventName,env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		 // Applies FuncallOp to a list whose head is DotOp applied to (Item Reference), followed
		 // by the elements of AdoCommonCallEventParamCorrection's result for EventName and Params.
		 return  env.lookupVariable(Symbols.FuncallOp).apply(env.lookupVariable(Symbols.DotOp).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.Reference).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.AdoCommonCallEventParamCorrection).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Matches only expressions headed by FuncallOp and continues with their argument list.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.FuncallOp)) != null)) 
		 {
		  return  MatchFuncallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// A funcall with no arguments gives no solution.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFuncallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
		 {
		  // The first argument must match as a DotOp. Each frame is passed on with the remaining
		  // arguments to the function tagged 15.
		  return  MatchDotOp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,exp.cdr,env,globals));
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Like MatchColonCallParams, this never fails.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFuncallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 return  BindFuncallParams(exp,exp,cframe,env,globals);
		}
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFuncallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 // Params covers every argument from exp to the end of the list, and the single new frame
		 // is the only solution.
		 return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Only a DotOp expression matches; BindFirstAndEvaluate receives its arguments (the cdr),
		/// not the DotOp head.
		/// </summary>
		public 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotOp)) != null)) 
		 {
		  return  BindFirstAndEvaluate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		 } else 
		 {
		  return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		}
	}
}
