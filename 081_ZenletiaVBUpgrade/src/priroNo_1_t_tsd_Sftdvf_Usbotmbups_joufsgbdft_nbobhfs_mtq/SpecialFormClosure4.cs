/*
 * Implements four built-in predicates for the migration runtime, chosen by closureid in apply: a
 * test on the shape of one string argument, a form that yields false for any one-element argument
 * list, a three-argument check against the symbol table, and a test on a dotted head followed by
 * two operands. Each form first matches its argument list into a Frame of bindings, returning
 * KStream.theEmptyStream on a mismatch. It then adjoins that frame onto the closure's environment
 * and evaluates the body there. Matches that can succeed in several ways come back as streams, and
 * later matches are produced lazily by GenericPromise and GenericInternalFunction objects that
 * re-enter this class through call with a numeric label and a captured state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using FlowK = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
///<summary>
///VBUpgrade Runtime Auxx class
///</summary>
[Serializable]
public class SpecialFormClosure4 : ClosureAtom {
	/// <summary>
	/// Matches an argument list of exactly one element, starting from an empty frame, and passes
	/// that element on to the string matcher.
	/// </summary>
	public FlowK EvaluateSequence(Compound @exp, Environment @env, Globals @globals) {
		Frame @eframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			if ( ((Compound) @exp) != Compound.nil && Compound.nil == ((Compound) @exp).cdr ) {
				return EvaluateExpression(@exp.car, @eframe, @env, @globals);
			}
			else {
				return KStream.theEmptyStream;
			}//fi
		}
	}
	/// <summary>
	/// Only a StringAtom can match; it is turned into a list of characters so the segment matchers
	/// can walk it element by element.
	/// </summary>
	public FlowK EvaluateExpression(Sexp @exp, Frame @gframe, Environment @env, Globals @globals) {
		if ( @exp is StringAtom ) {		return EvaluateCharList(((StringAtom) @exp).toCharList(), @gframe, @env, @globals);
		}
		else {
			return KStream.theEmptyStream;
		}//fi
	}
	public FlowK EvaluateCharList(Compound @exp, Frame @cframe, Environment @env, Globals @globals) {
		{
			return EvaluateSegments(@exp, @exp, @cframe, @env, @globals);
		}
	}
	/// <summary>
	/// Tries each position in the list as the keyword that splits it, binding AClass to the segment
	/// from iseg up to that position. The SegmentAtom is bound once and then extended in place with
	/// setEnd, so the binding follows the scan. For the chars [a, k, b, k, c], where k equals
	/// ClassSymbols.Keyword, the first k fails because another k follows it. The only match
	/// therefore ends AClass at the second k and binds AName to [c].
	/// </summary>
	public FlowK EvaluateSegments(Compound @exp, Compound @iseg, Frame @cframe, Environment @env, Globals @globals) {
		Frame @cframe1 = @cframe;
		FlowK @tmp = null;
		SegmentAtom @seg = new SegmentAtom(@iseg, @exp);
		@cframe = @cframe.addBinding(new Binding(MigrationSymbols.AClass, (FlowK) @seg));
		while(Compound.nil != @exp) {
			if ( KStream.theEmptyStream != ( @tmp = SkipKeyword(@exp, @cframe, @env, @globals)) ) {
			// On a match, the later keyword positions are searched lazily. The promise resumes at
			// label 3 from the cdr of this position, using cframe1, the frame without this AClass
			// binding, so each retry binds a fresh segment.
			return @tmp.interleave(new  GenericPromise( this, 3, new object[] { @exp, @iseg, @cframe1, @env, @globals }));
			}
			else {
				@exp = @exp.cdr;
				@seg.setEnd(@exp);
			}//fi
		}
		// At this point exp is nil, so SkipKeyword returns the empty stream and the whole search
		// fails.
		return SkipKeyword(@exp, @cframe, @env, @globals);
	}
	/// <summary>
	/// Succeeds only when the current element equals ClassSymbols.Keyword; it then matches
	/// everything after that element as the AName segment.
	/// </summary>
	public FlowK SkipKeyword(Compound @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( Compound.nil == ((Compound) @exp) || ! @exp.car.equalp(ClassSymbols.Keyword) ) {			return KStream.theEmptyStream;
		}//fi
		@exp = @exp.cdr;
		return EvaluateClauses(@exp, @exp, @cframe, @env, @globals);
	}
	/// <summary>
	/// Walks the rest of the list while no element is the keyword, extending the AName segment with
	/// each step. Reaching nil returns the frame that holds AName; meeting another keyword makes
	/// RequireEndOfList fail, because exp is not nil there.
	/// </summary>
	public FlowK EvaluateClauses(Compound @exp, Compound @iseg, Frame @cframe, Environment @env, Globals @globals) {
		FlowK @viter1 = null;
		Frame @cframe1 = @cframe;
		SegmentAtom @seg = new SegmentAtom(@iseg, @exp);
		@cframe = @cframe.addBinding(new Binding(MigrationSymbols.AName, (FlowK) @seg));
		while(Compound.nil != @exp) {
			if ( KStream.theEmptyStream != ( @viter1 = TestElseKeyword(@exp.car, @cframe1, @env, @globals)) ) {
				@exp = @exp.cdr;
				// A single result is taken over as the frame and the loop continues in place,
				// without building a continuation.
				if ( @viter1.isSingletonStream() ) {				@cframe1 = (Frame) @viter1.getHead();
				}
				else {
				// Several results continue separately: label 2 resumes EvaluateClauses on each
				// frame with the already advanced exp and the original segment start.
				return @viter1.flatmap(new  GenericInternalFunction( this, 2, new object[] { @exp, @iseg, @env, @globals }));
				}//fi
			}
			else {
				return RequireEndOfList(@exp, @cframe, @env, @globals);
			}//fi
				// Moves the segment end past the element just accepted, so AName covers everything
				// consumed so far.
				@seg.setEnd(@exp);
		}
		return RequireEndOfList(@exp, @cframe, @env, @globals);
	}
	/// <summary>
	/// Inverts IsKeyword: the frame is returned for any element except the keyword, and the empty
	/// stream for the keyword.
	/// </summary>
	public FlowK TestElseKeyword(Sexp @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( IsKeyword(@exp, @cframe, @env, @globals) != KStream.theEmptyStream ) {
			return KStream.theEmptyStream;
		}//fi
		return @cframe;
	}
	/// <summary>
	/// The match succeeds only when the list is used up, and then yields the frame unchanged.
	/// </summary>
	public FlowK RequireEndOfList(Compound @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( ((Compound) @exp) == Compound.nil ) {		return @cframe;
		}
		else {
			return KStream.theEmptyStream;
		}//fi
	}
	public FlowK IsKeyword(Sexp @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( ! @exp.equalp(ClassSymbols.Keyword) ) {	return KStream.theEmptyStream;
		}//fi
		return @cframe;
	}
	public FlowK ResultTrue(Environment @env, Globals @globals) {
		return Globals.TRUE;
	}
	/// <summary>
	/// Checks for exactly one argument and binds nothing; apply then returns FALSE for it.
	/// </summary>
	public FlowK BindEmptyFrame(Compound @exp, Environment @env, Globals @globals) {
		Frame @eframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			if ( ((Compound) @exp) != Compound.nil && Compound.nil == ((Compound) @exp).cdr ) {		return @eframe;
			}
			else {
				return KStream.theEmptyStream;
			}//fi
		}
	}
	public FlowK ResultFalse(Environment @env, Globals @globals) {
		return Globals.FALSE;
	}
	/// <summary>
	/// Needs exactly three arguments and binds them in order to ModuleName, ImplementerName and
	/// ConflictingMember. Any other length yields the empty stream.
	/// </summary>
	public FlowK BindThreeArguments(Compound @exp, Environment @env, Globals @globals) {
		Frame @eframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			if ( @exp.Length() == 3 ) {
				@eframe = @eframe.addBinding(new Binding(MigrationSymbols.ModuleName, (FlowK) @exp.car));
				@exp = @exp.cdr;
				@eframe = @eframe.addBinding(new Binding(MigrationSymbols.ImplementerName, (FlowK) @exp.car));
				@exp = @exp.cdr;
				@eframe = @eframe.addBinding(new Binding(MigrationSymbols.ConflictingMember, (FlowK) @exp.car));
				@exp = @exp.cdr;
				return @eframe;
			}
			else {
				return KStream.theEmptyStream;
			}//fi
		}
	}
	public FlowK EvaluateSpecialCondition(Environment @env, Globals @globals) {
		// memberCheck is TRUE when IsEqual returns FALSE when comparing two values. The first is
		// the GetTypeSymbol lookup in SymbolTableGlobal, applied to the dotted pair of ModuleName
		// and ConflictingMember. The second is the result of calling UnresolvedTypeMarker with no
		// arguments. In other words, the looked-up type differs from that value.
		FlowK @memberCheck = (object) env.lookupVariable(MigrationSymbols.IsEqual).apply(MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.DotMarker).apply(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.ModuleName).crossCons((FlowK) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.ConflictingMember).crossCons((FlowK) Compound.nil), null, globals).crossCons((FlowK) Compound.nil)), null, globals).crossCons((FlowK) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.UnresolvedTypeMarker).apply(Compound.nil, null, globals).crossCons((FlowK) Compound.nil)), null, globals).getHead() != (object) Globals.FALSE ? (FlowK) Globals.FALSE : (FlowK) Globals.TRUE;
		// The same test is then applied to ModuleName and ImplementerName. The result is TRUE only
		// if both lookups differ; if the first one fails, the second is never evaluated.
		if ( (object) @memberCheck.getHead() != (object) Globals.FALSE ) {
			return (object) env.lookupVariable(MigrationSymbols.IsEqual).apply(MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.DotMarker).apply(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.ModuleName).crossCons((FlowK) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.ImplementerName).crossCons((FlowK) Compound.nil), null, globals).crossCons((FlowK) Compound.nil)), null, globals).crossCons((FlowK) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.UnresolvedTypeMarker).apply(Compound.nil, null, globals).crossCons((FlowK) Compound.nil)), null, globals).getHead() != (object) Globals.FALSE ? (FlowK) Globals.FALSE : (FlowK) Globals.TRUE;
		}//fi
		return Globals.FALSE;
	}
	/// <summary>
	/// Needs a non-empty list. Its head must be a dotted form, and label 0 matches the remaining
	/// elements against each frame that this head yields.
	/// </summary>
	public FlowK EvaluateSequenceRest(Compound @exp, Environment @env, Globals @globals) {
		Frame @eframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			if ( ((Compound) @exp) != Compound.nil ) {
				return EvaluateFunctorHead(@exp.car, @eframe, @env, @globals).flatmap(new  GenericInternalFunction( this, 0, new object[] { @exp.cdr, @env, @globals }));
			}
			else {
				return KStream.theEmptyStream;
			}//fi
		}
	}
	/// <summary>
	/// Needs exactly two remaining elements and binds them to InterfaceKeyword and ClassMember, so
	/// a matching call has three arguments in all.
	/// </summary>
	public FlowK BindTwoOperands(Compound @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( @exp.Length() == 2 ) {
			@cframe = @cframe.addBinding(new Binding(MigrationSymbols.InterfaceKeyword, (FlowK) @exp.car));
			@exp = @exp.cdr;
			@cframe = @cframe.addBinding(new Binding(MigrationSymbols.ClassMember, (FlowK) @exp.car));
			@exp = @exp.cdr;
			return @cframe;
		}
		else {
			return KStream.theEmptyStream;
		}//fi
	}
	public FlowK EvaluateFunctorHead(Sexp @exp, Frame @gframe, Environment @env, Globals @globals) {
		// A non-null result from wfeFunctorCheckExpression counts as a match; it is cast to
		// Compound, and its cdr holds the operands.
		if ( ((object) (@exp = WfeHelper.wfeFunctorCheckExpression( @exp, (Sexp) MigrationSymbols.DotMarker))) != null ) {		return BindTwoWithTail(((Compound) @exp).cdr, @gframe, @env, @globals);
		}
		else {
			return KStream.theEmptyStream;
		}//fi
	}
	/// <summary>
	/// Needs exactly two operands and binds them to XMarker and YMarker.
	/// </summary>
	public FlowK BindTwoWithTail(Compound @exp, Frame @cframe, Environment @env, Globals @globals) {
		if ( @exp.Length() == 2 ) {
			@cframe = @cframe.addBinding(new Binding(MigrationSymbols.XMarker, (FlowK) @exp.car));
			@exp = @exp.cdr;
			@cframe = @cframe.addBinding(new Binding(MigrationSymbols.YMarker, (FlowK) @exp.car));
			@exp = @exp.cdr;
			return @cframe;
		}
		else {
			return KStream.theEmptyStream;
		}//fi
	}
	/// <summary>
	/// Calls IsConflictingInterfaceMemberInvocation with three values: the GetTypeSymbol lookup of
	/// the XMarker binding, then the values bound to InterfaceKeyword and ClassMember.
	/// </summary>
	public FlowK EvaluateCallWithArgs(Environment @env, Globals @globals) {
	return env.lookupVariable(MigrationSymbols.IsConflictingInterfaceMemberInvocation).apply(MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons((FlowK) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.InterfaceKeyword).crossCons(env.lookupVariable(MigrationSymbols.ClassMember).crossCons((FlowK) Compound.nil))), null, globals);
	}
	///<summary>
	///Auxx delayed call site for promises and internal functions.
	///</summary>
	public override FlowK call(int label, object[] state, Sexp arg) {
		FlowK tmp = null;
	// Labels 0 and 2 continue a pattern match with the frame in arg. Label 3 resumes the keyword
	// search, and labels 1 and 4 evaluate a body under each matched frame.
	switch ( label ) {
	case 4: {
		// The environment built from the closure's env and the matched frame is stored in the
		// static InternalFunction.addjoinresult before it is used.
		InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		tmp = ResultTrue(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	}
	case 3: {
		tmp = EvaluateSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		break;
	}
	case 2: {
		tmp = EvaluateClauses((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
		break;
	}
	case 1: {
		InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		tmp = EvaluateCallWithArgs(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	}
	case 0: {
		tmp = BindTwoOperands((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
	}
		return tmp;
	}
	/// <summary>
	/// Selects which of the four forms apply runs; the constructor sets it, and getcopy carries it
	/// over.
	/// </summary>
	public int closureid = 0;
	///<summary>
	///Auxx Closure Constructor
	///</summary>
	public SpecialFormClosure4(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	///<summary>
	///Auxx Clousure Main Application Site
	///</summary>
	public override FlowK apply(Compound args, FlowK exp, Globals globals) {
		FlowK tmp = null;
	// When exp is MigrationSymbols.CallXOperator, the body runs once for every match through
	// flatmap; otherwise only the head of the match stream is used.
	switch ( this.closureid ) {
	case 3: {
		tmp = EvaluateSequence(args, env, globals);
		if ( KStream.theEmptyStream != tmp ) {
			if ( exp != MigrationSymbols.CallXOperator ) {		return ResultTrue(env.adjoin((Frame) tmp.getHead()), globals);
			}
			else {
				return tmp.flatmap(new  GenericInternalFunction( this, 4, new object[] { globals }));
			}//fi
		}//fi
		break;
	}
	case 2: {
		tmp = BindEmptyFrame(args, env, globals);
		if ( KStream.theEmptyStream != tmp ) {
		return ResultFalse(env.adjoin((Frame) tmp.getHead()), globals);
		}//fi
		break;
	}
	case 1: {
		tmp = BindThreeArguments(args, env, globals);
		if ( KStream.theEmptyStream != tmp ) {
		return EvaluateSpecialCondition(env.adjoin((Frame) tmp.getHead()), globals);
		}//fi
		break;
	}
	case 0: {
		tmp = EvaluateSequenceRest(args, env, globals);
		if ( KStream.theEmptyStream != tmp ) {
			if ( exp != MigrationSymbols.CallXOperator ) {		return EvaluateCallWithArgs(env.adjoin((Frame) tmp.getHead()), globals);
			}
			else {
				return tmp.flatmap(new  GenericInternalFunction( this, 1, new object[] { globals }));
			}//fi
		}//fi
		break;
	}
	}
		// A failed match returns the empty stream in the CallXOperator mode, returns exp itself if
		// it is a SymbolAtom, and throws OutOfTheLanguageException for anything else.
		if ( KStream.theEmptyStream == tmp ) {
			if ( exp == MigrationSymbols.CallXOperator ) {		return KStream.theEmptyStream;
			}
			else {
				if ( exp is SymbolAtom ) {		return exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}//fi
			}//fi
		}//fi
		// Reached only when closureid is outside 0 to 3, because every matching case returns
		// earlier.
		return null;
	}
	///<summary>
	///Auxx Auxx clonning method which transform this Sexp into a Closure.
	///</summary>
	public override ClosureAtom getcopy(Environment env) {
		// Keeps closureid but binds the copy to the given environment.
		return new SpecialFormClosure4(closureid, env, null);
	}
}
}
