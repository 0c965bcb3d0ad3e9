/*
 * Implements a closure whose closureid picks one of four entry points: three take a first argument
 * plus the remaining arguments, and one takes no arguments. Each apply first runs a matcher that
 * turns the argument list into a stream of frames. It then evaluates the matching body in the
 * closure's environment extended by a frame: either the head frame alone, or every frame through
 * flatmap, which routes back through call with a label. The sequence matcher binds a first
 * argument, a middle segment and a last element, and attaches a promise that also re-enters call.
 * Bodies build argument lists with crossCons and crossAppend and apply procedures looked up by
 * symbol, and a failed match falls back on the exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using KElement = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	/// <summary>
	/// Serializable closure whose only own state is closureid; the environment comes from the
	/// ClosureAtom base and is read as env by every match and evaluate method.
	/// </summary>
	[System.Serializable]
	public class SequenceClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the entry in apply: 3 runs the sequence matcher, 2 the trace matcher, 1 the
		/// collect-lines matcher and 0 the no-argument init; any other value matches nothing, so
		/// ret stays null and apply returns it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base, which is why getcopy can
		/// pass null for it.
		/// </summary>
		public SequenceClosure( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ): base( env )
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the entry chosen by closureid on the argument list args; exp serves both as a mode
		/// flag compared with Symbols.z165195 and as the fallback result when args do not match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// Holds the matcher's frame stream; it is left as the empty stream on a failed match,
			// and the check after the switch depends on that.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterequalityresult = null;
			bool booleanexpressionresult;
			object[] state;
#pragma warning disable 162
			switch( closureid )
			{
			    // Sequence entry, which needs at least two arguments: a first one, any middle run
			    // and a last one.
			    case 3: parameterequalityresult = this.MatchSequenceArgs( args , env , globals );
			if( (parameterequalityresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				// Only exp equal to Symbols.z165195 takes the flatmap path over all frames; any
				// other exp evaluates the head frame alone.
				booleanexpressionresult = (exp != Symbols.z165195);
				if( booleanexpressionresult )
				{
					// Adjoining the frame puts the matched bindings in front of the closure
					// environment, so the body finds them with lookupVariable.
					ret = this.EvaluateSequence( env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) ) , globals );
				}
				else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable st1199 = parameterequalityresult;
					SequenceClosure th1197 = this;
					// Label 3 makes call run EvaluateSequence for each frame, with globals carried
					// in state[0].
					int cid1198 = 3;
					state = new Object[] { globals  };
					ret = st1199.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( th1197 , cid1198 , state ));
				}
			}
			break;
                            // Trace entry: one first argument, and all the rest become the
                            // segment.
                            case 2: parameterequalityresult = this.MatchTraceArgs( args , env , globals );
			if( (parameterequalityresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				booleanexpressionresult = (exp != Symbols.z165195);
				if( booleanexpressionresult )
				{
					ret = this.EvaluateTrace( env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) ) , globals );
				}
				else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable st1205 = parameterequalityresult;
					SequenceClosure th1203 = this;
					// The label is 1 here, not 2, because in call label 2 resumes segment matching
					// and label 1 runs EvaluateTrace.
					int cid1204 = 1;
					state = new Object[] { globals  };
					ret = st1205.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( th1203 , cid1204 , state ));
				}
			}
			break;
                            // Collect-lines entry, matched the same way as the trace entry.
                            case 1: parameterequalityresult = this.MatchCollectLinesArgs( args , env , globals );
			if( (parameterequalityresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				booleanexpressionresult = (exp != Symbols.z165195);
				if( booleanexpressionresult )
				{
					ret = this.EvaluateCollectLines( env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) ) , globals );
				}
				else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable st1211 = parameterequalityresult;
					SequenceClosure th1209 = this;
					// Label 0 makes call run EvaluateCollectLines for each frame.
					int cid1210 = 0;
					state = new Object[] { globals  };
					ret = st1211.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( th1209 , cid1210 , state ));
				}
			}
			break;
                            // Init entry takes no arguments: a nil args adjoins the head of
                            // PairFrame.nil, binding nothing, and runs EvaluateInit, while any
                            // argument counts as a failed match.
                            case 0: booleanexpressionresult = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( !booleanexpressionresult )
			{
				parameterequalityresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				ret = this.EvaluateInit( env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) ) , globals );
			}
			else {
				parameterequalityresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
				    default:
					break;
			}
#pragma warning restore 162
			// A failed match does not throw at once: exp equal to Symbols.z165195 yields the empty
			// stream, a SymbolAtom exp is returned as the result, and anything else raises
			// OutOfTheLanguageException carrying exp.
			booleanexpressionresult = (parameterequalityresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if( booleanexpressionresult )
			{
				booleanexpressionresult = (exp == Symbols.z165195);
				if( booleanexpressionresult )
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					booleanexpressionresult = ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom );
					if( booleanexpressionresult )
					{
						ret = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
					}
				}
			}
			return ret;
		}
		#pragma warning disable 162
		/// <summary>
		/// Continuation entry reached through GenericInternalFunction and GenericPromise with the
		/// label and state captured earlier. Labels 3, 1 and 0 take a frame stream in arg, adjoin
		/// its head frame and run their body with state[0] as globals. Label 2 ignores arg and
		/// resumes segment matching from state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label , Object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch( label )
			{
			    // InternalFunction.addjoinresult is a static field shared by every closure; each
			    // case writes it and reads it back on the next line.
			    case 3: InternalFunction.addjoinresult = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())) );
			ret = EvaluateSequence( InternalFunction.addjoinresult , ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])) );
			break;
                            case 2: 
			// The state here is {exp, iseg, aef, env, globals} from MatchSequenceSegment. Taking
			// cdr of the saved exp restarts the scan one element further, from the frame that has
			// no segment binding yet.
			ret = this.MatchSequenceSegment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr , ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])) , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])) , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])) , ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])) );
			break;
                            case 1: InternalFunction.addjoinresult = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())) );
			ret = EvaluateTrace( InternalFunction.addjoinresult , ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])) );
			break;
                            case 0: InternalFunction.addjoinresult = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())) );
			ret = EvaluateCollectLines( InternalFunction.addjoinresult , ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])) );
			break;
				    default:
					break;
			}
			return ret;
		}
		#pragma warning restore 162
		/// <summary>
		/// Gives the same closureid a new environment; globals is passed as null since the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new SequenceClosure( closureid , env , null );
		}
		/// <summary>
		/// Binds Symbols.z165227 to the first argument and hands the rest to MatchSequenceSegment
		/// as both scan position and segment start. An empty argument list is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z165227 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)) ) );
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchSequenceSegment( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// Binds Symbols.m65220 to a SegmentAtom that grows from iseg as exp advances, until one
		/// element is left for MatchSequenceLast. For args (a b c d), z165227 is a and the scan
		/// starts at (b c d). Both (b c d) and (c d) fail the last-element test, and setEnd moves
		/// the segment end to (c d) and then to (d). At (d), z165257 is bound to d, with the
		/// segment running from (b c d) to (d). For args (a) the loop never runs, and
		/// MatchSequenceLast on nil gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// aef keeps the frame from before the segment binding, so a resumed search binds a
			// fresh SegmentAtom instead of this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aef = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterequalityresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg , exp );
			// The frame holds newseg itself, so the later setEnd calls change what the frame sees
			// without rebinding.
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.m65220 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newseg)) ) );
			while( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// On success the frame is interleaved with a promise labelled 2. Here exp.cdr is
				// nil, so when the promise is forced, the resumed call skips the loop and returns
				// the empty stream.
				if( (parameterequalityresult = MatchSequenceLast( exp , cframe , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable st1225 = parameterequalityresult;
					SequenceClosure th1223 = this;
					int cid1224 = 2;
					object[] state = new Object[] { exp , iseg , aef , env , globals  };
					return st1225.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( th1223 , cid1224 , state ));
				}
				exp = exp.cdr;
				newseg.setEnd( exp );
			}
			return this.MatchSequenceLast( exp , cframe , env , globals );
		}
		/// <summary>
		/// Succeeds only when exp has exactly one element, returning cframe with Symbols.z165257
		/// bound to that element; nil or a longer list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLast( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) : false) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z165257 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)) ) );
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works on the matched bindings in four steps. It defines Symbols.z165435 as the first
		/// argument. If z165439 applied to (z165437, z165435) gives FALSE, it resets z165435 to
		/// m65436 applied to (z165437, m65438, z165227). It then applies the procedure from
		/// MUtils.the_sexecuting to (z165435, z165227). Last, it returns TRUE when m65448 is not
		/// FALSE; otherwise it returns m65442 applied to (z165227, z165205, and z165357's value for
		/// the segment followed by SymbolExpression's value and z165257).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			(env.defineVariable( Symbols.z165435 , env.lookupVariable( Symbols.z165227 ) ) ).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterequalityresult , return1234;
			// return1234 is inverted: FALSE when the test holds and TRUE when it fails, and the
			// statement that follows rebinds z165435 only in the TRUE case.
			if( env.lookupVariable( Symbols.z165439 ).apply( env.lookupVariable( Symbols.z165437 ).crossCons( env.lookupVariable( Symbols.z165435 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				parameterequalityresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return1234 = parameterequalityresult;
			}
			else return1234 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			( return1234.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable( Symbols.z165435 , env.lookupVariable( Symbols.m65436 ).apply( env.lookupVariable( Symbols.z165437 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ConstantSymbols.m65438)) .crossCons( env.lookupVariable( Symbols.z165227 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) ) , null , globals ) ) ).forceAllSolutions();
			// The value of this application is not used.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.m65440 , env.lookupVariable( Symbols.z165441 ) ).apply( env.lookupVariable( Symbols.z165435 ).crossCons( env.lookupVariable( Symbols.z165227 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals ).forceAllSolutions();
			// Same inversion: a non-FALSE m65448 makes the method return TRUE without building the
			// result list.
			if( env.lookupVariable( Symbols.m65448 ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				parameterequalityresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return1234 = parameterequalityresult;
			}
			else return1234 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// The list for z165357 is the segment's elements followed by two more: for a segment b
			// c it is b, c, the SymbolExpression value, then the last argument.
			return return1234.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable( Symbols.m65442 ).apply( env.lookupVariable( Symbols.z165227 ).crossCons( env.lookupVariable( Symbols.z165205 ).crossCons( env.lookupVariable( Symbols.z165357 ).apply( env.lookupVariable( Symbols.m65220 ).crossAppend( this.SymbolExpression( env , globals ).crossCons( env.lookupVariable( Symbols.z165257 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) ) , null , globals ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) ) , null , globals );
		}
		/// <summary>
		/// Applies z165415 to (z165227, z165205) and takes the head. A Compound.nil result returns
		/// m65196 applied to no arguments; any other value is bound to m65446 by
		/// MatchReferentialExpression and returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SymbolExpression( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( Symbols.z165415 ).apply( env.lookupVariable( Symbols.z165227 ).crossCons( env.lookupVariable( Symbols.z165205 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterequalityresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (( parameterequalityresult = this.MatchConstantExpression( expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals ) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) );
				return env.lookupVariable( Symbols.m65196 ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals );
			}
			else {
				if( (( parameterequalityresult = this.MatchReferentialExpression( expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals ) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					env = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) );
					return env.lookupVariable( Symbols.m65446 );
				}
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ConstantSymbols.z165427)) );
				}
			}
		}
		/// <summary>
		/// Matches any expression, binding it to Symbols.m65446 in cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReferentialExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.m65446 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)) ) );
			return cframe;
		}
		/// <summary>
		/// Succeeds, returning cframe unchanged, only when expr is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Like MatchSequenceArgs but with no last element: after z165227 is bound, the whole
		/// remainder becomes the segment, so any non-empty argument list gives one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTraceArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z165227 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)) ) );
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchTraceRest( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// Binds Symbols.m65220 to a SegmentAtom from exp to Compound.nil, which covers every
		/// remaining argument, and returns that frame as the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTraceRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.m65220 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp , ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) )) ) );
		}
		/// <summary>
		/// The trace body is just the internal-definitions evaluation on the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrace( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return this.EvaluateInternalDefinitions( env , globals );
		}
		/// <summary>
		/// Applies m65306 to the segment's elements followed by z165415's value for (z165227,
		/// z165205) and m65196's value, and takes the head. An empty SegmentAtom result returns
		/// Compound.nil. Any other value is bound to z165171, and the result is z165425 applied to
		/// m65426's value for (z165171).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInternalDefinitions( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( Symbols.m65306 ).apply( env.lookupVariable( Symbols.m65220 ).crossAppend( env.lookupVariable( Symbols.z165415 ).apply( env.lookupVariable( Symbols.z165227 ).crossCons( env.lookupVariable( Symbols.z165205 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals ).crossCons( env.lookupVariable( Symbols.m65196 ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) ) , null , globals ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterequalityresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (( parameterequalityresult = this.MatchEmptyExpression( expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals ) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else {
				if( (( parameterequalityresult = this.MatchReferentialDefinitions( expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals ) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					env = env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parameterequalityresult.getHead())) );
					// crossAppend with Compound.nil passes m65426's result as the argument list
					// itself, not as a single element of it.
					return env.lookupVariable( Symbols.z165425 ).apply( env.lookupVariable( Symbols.m65426 ).apply( env.lookupVariable( Symbols.z165171 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) , null , globals ).crossAppend( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) , null , globals );
				}
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ConstantSymbols.z165427)) );
				}
			}
		}
		/// <summary>
		/// Matches any value, binding expr to Symbols.z165171.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReferentialDefinitions( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z165171 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)) ) );
			return cframe;
		}
		/// <summary>
		/// Matches only a SegmentAtom whose isEmpty is true; a non-empty segment or any non-segment
		/// value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( !(!( expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) ? false : ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(expr)).isEmpty()) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Same shape as MatchTraceArgs: the first argument goes to z165227 and the rest to the
		/// segment, and an empty list is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectLinesArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z165227 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)) ) );
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchCollectLinesRest( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// Binds the segment from exp to Compound.nil, which covers every argument after the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectLinesRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.m65220 , ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp , ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) )) ) );
		}
		/// <summary>
		/// Applies z165213 to the segment's elements followed by z165415's value for (z165227,
		/// z165205), with the exp argument of that apply passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCollectLines( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable( Symbols.z165213 ).apply( env.lookupVariable( Symbols.m65220 ).crossAppend( env.lookupVariable( Symbols.z165415 ).apply( env.lookupVariable( Symbols.z165227 ).crossCons( env.lookupVariable( Symbols.z165205 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
		}
		/// <summary>
		/// Applies z165409 to two arguments: m65410's value for (z165205) and the constant
		/// ConstantSymbols.z165411.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInit( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable( Symbols.z165409 ).apply( env.lookupVariable( Symbols.m65410 ).apply( env.lookupVariable( Symbols.z165205 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) , null , globals ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ConstantSymbols.z165411)) .crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) , null , globals );
		}
	}
}
