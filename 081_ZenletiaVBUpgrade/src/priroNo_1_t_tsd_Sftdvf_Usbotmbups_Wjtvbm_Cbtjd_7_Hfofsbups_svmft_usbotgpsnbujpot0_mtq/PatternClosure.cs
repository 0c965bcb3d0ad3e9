/*
 * Rewrites an s-expression list with one of four rules, chosen by closureid in apply. Each rule
 * matches its argument list into a Frame of bindings, then rebuilds a new list through functions
 * looked up in an environment extended with that frame. Matching is a chain of small methods: each
 * consumes part of the list and passes a frame on. Segment variables are found by scanning ever
 * longer prefixes, and a scan returns its first non-empty attempt interleaved with a
 * GenericPromise that later resumes one element further. Continuations are integer labels given to
 * GenericInternalFunction or GenericPromise and dispatched back through call, so label numbers and
 * state array layouts must agree between where they are created and call; an empty stream means no
 * match.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// Closure whose apply runs the rule selected by closureid. It is also the DelayedCallInterface
	/// target of every deferred step it creates, so the same instance receives those steps back in
	/// call.
	/// </summary>
	[System.Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 matcher entry, starting from an empty frame. The list must be an S1 segment, then
		/// a CommentOpenMarker element with one argument, then a ColonMarker element with no
		/// arguments, then the rest as S2. Both iseg and exp start at the head of the list.
		/// </summary>
		public Flowable MatchRule3( Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			return MatchRule3Prefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to the segment from iseg up to exp and tries the comment element at exp; on
		/// failure it widens the segment by one element and tries again. Example: for elements a b
		/// c where only b matches, S1 is empty first, then covers a, and the answers for b come
		/// back with a promise to keep scanning from c with S1 covering a b.
		/// </summary>
		public Flowable MatchRule3Prefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// hold is the frame without this S1 binding, so a resumed scan adds a fresh S1 instead
			// of stacking a second one on top.
			Frame hold = cframe;
			Flowable ama = null;
			// val is changed in place by setEnd while it is bound in cframe; that only happens
			// after an attempt that produced no answers.
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S1, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				// Returning on the first non-empty result, rather than looping on, stops val from
				// being changed under the frames in ama. The label 22 promise restarts with
				// exp.cdr, iseg and hold and so builds a new SegmentAtom.
				if (!( (ama = MatchRule3Comment( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 22, new object[]{exp, iseg, hold, env, globals}));
				}
				// exp moves one element right and setEnd extends val to it, so S1 covers exactly
				// the elements skipped so far.
				exp = exp.cdr;
				val.setEnd( exp);
			}
			// Reached only when exp is nil, so this returns the empty stream: the element matcher
			// needs at least one element left.
			return MatchRule3Comment( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs an element at exp and matches it as a comment form; for each resulting frame,
		/// label 21 continues with the remaining list to check the colon element.
		/// </summary>
		public Flowable MatchRule3Comment( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchComment( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 21, new object[]{exp.cdr, env, globals}));
		}
		
		/// <summary>
		/// Same shape as the comment step: the next element must be a ColonMarker form, then label
		/// 20 binds whatever follows as S2.
		/// </summary>
		public Flowable MatchRule3Colon( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchColon( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 20, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule3Rest( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindRule3Rest( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to everything from exp to the end of the list, which may be empty, so this step
		/// never rejects; the extended frame is returned as the answer.
		/// </summary>
		public Flowable BindRule3Rest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S2, (Flowable)val));
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression counts as no match; otherwise the cdr of
		/// the returned compound is taken as the argument list.
		/// </summary>
		public Flowable MatchColon( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ColonMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchColonArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an empty argument list; any argument rejects the element.
		/// </summary>
		public Flowable MatchColonArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!( exp == Compound.nil))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchComment( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.CommentOpenMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchCommentArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument: nil, or a list with a second element, gives the empty
		/// stream. The single argument is bound as Comments, e.g. arguments x bind Comments to x.
		/// </summary>
		public Flowable MatchCommentArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil || exp.cdr != Compound.nil)))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding( new Binding( SymbolRegistry.Comments, (Flowable)exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds through the SeqMarker function as S1, then a CommentOpenMarker form made from
		/// Comments, then S2; the colon element matched between them is not emitted. Variables are
		/// read from env, which the caller has adjoined with the match frame.
		/// </summary>
		public Flowable BuildRule3( Environment env, Globals globals) 
		{
			return env.lookupVariable( SymbolRegistry.SeqMarker).apply( env.lookupVariable( SymbolRegistry.S1).crossAppend( env.lookupVariable( SymbolRegistry.CommentOpenMarker).apply( env.lookupVariable( SymbolRegistry.Comments).crossCons( Compound.nil), null, globals).crossCons( env.lookupVariable( SymbolRegistry.S2).crossAppend( Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Rule 2 matcher entry: an S0 segment, then one SeqMarker element whose arguments become
		/// S1, then the rest as S2.
		/// </summary>
		public Flowable MatchRule2( Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			return MatchRule2Prefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scanning scheme as MatchRule3Prefix, binding S0 and resuming through label 18.
		/// </summary>
		public Flowable MatchRule2Prefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S0, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule2Seq( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 18, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			// Reached with exp nil, so MatchRule2Seq returns the empty stream.
			return MatchRule2Seq( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the SeqMarker element at exp; for each frame, label 17 binds the remainder as
		/// S2.
		/// </summary>
		public Flowable MatchRule2Seq( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchNestedSeq( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 17, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule2Rest( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindRule2Rest( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRule2Rest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S2, (Flowable)val));
		}
		
		/// <summary>
		/// Only the functor is checked here; the nested element's arguments are not looked at.
		/// </summary>
		public Flowable MatchNestedSeq( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.SeqMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchNestedSeqArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchNestedSeqArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindNestedSeqArgs( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S1 takes all of the nested form's arguments, including none.
		/// </summary>
		public Flowable BindNestedSeqArgs( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S1, (Flowable)val));
		}
		
		/// <summary>
		/// Splices the nested element's arguments in place: the result is SeqMarker applied to S0,
		/// then S1, then S2, with the nested wrapper gone. Example: elements a, then a SeqMarker
		/// form with arguments b c, then d, rebuild as a b c d.
		/// </summary>
		public Flowable BuildRule2( Environment env, Globals globals) 
		{
			return env.lookupVariable( SymbolRegistry.SeqMarker).apply( env.lookupVariable( SymbolRegistry.S0).crossAppend( env.lookupVariable( SymbolRegistry.S1).crossAppend( env.lookupVariable( SymbolRegistry.S2).crossAppend( Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Rule 1 matcher entry: an S1 segment, a first ClassConstructorMarker element, a guard on
		/// MixingFiles, an S2 segment, a second ClassConstructorMarker element repeating the first
		/// one's Header and Mods, then the rest as S3.
		/// </summary>
		public Flowable MatchRule1( Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			return MatchRule1Prefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the first constructor, binding S1 and resuming through label 15.
		/// </summary>
		public Flowable MatchRule1Prefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S1, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule1FirstConstructor( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 15, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchRule1FirstConstructor( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each frame from the first constructor goes through label 10, the NotMixingFiles guard,
		/// and only frames that pass reach label 14, which scans for the second constructor in the
		/// list after it.
		/// </summary>
		public Flowable MatchRule1FirstConstructor( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchFirstConstructor( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 10, new object[]{env, globals})).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 14, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule1Middle( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchRule1MiddlePrefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scanning scheme, binding S2 and resuming through label 13; the frame here already
		/// holds Header, Stats1 and Mods from the first constructor.
		/// </summary>
		public Flowable MatchRule1MiddlePrefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S2, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule1SecondConstructor( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 13, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchRule1SecondConstructor( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For each frame from the second constructor, label 12 binds what follows it as S3.
		/// </summary>
		public Flowable MatchRule1SecondConstructor( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchSecondConstructor( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 12, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule1Rest( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindRule1Rest( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRule1Rest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S3, (Flowable)val));
		}
		
		/// <summary>
		/// The second constructor's arguments are not scanned freely: they must repeat the first
		/// one's Header, then one SeqMarker element, then the first one's Mods, with nothing after.
		/// </summary>
		public Flowable MatchSecondConstructor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ClassConstructorMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchSecondConstructorArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchSecondConstructorArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchSameHeader( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp element by element, with equalp, against the Header segment bound for the
		/// first constructor, walking c from the segment start until it reaches the end node by
		/// reference. Example: Header covering p q and exp p q s m leaves exp at s m for the body
		/// check; running out of exp or any unequal element gives the empty stream.
		/// </summary>
		public Flowable MatchSameHeader( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			Compound a = null;
			Compound c = null;
			// Header must be bound to a SegmentAtom here; any other value throws instead of
			// failing the match.
			Sexp x = cframe.getBinding( SymbolRegistry.Header).firstValue();
			if (!(!( x is SegmentAtom)))
			{
				SegmentAtom temp_sa = (SegmentAtom)x;
				a = temp_sa.getEnd();
				c = temp_sa.getStart();
			}
			else
			{
				throw new System.Exception( "Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (c != a)
			{
				if (!(!( exp == Compound.nil)))
					return KStream.theEmptyStream;
				if (!( exp.car.equalp( c.car)))
					return KStream.theEmptyStream;
				c = c.cdr;
				exp = exp.cdr;
			}
			return MatchSecondConstructorBody( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element right after the repeated Header must be a SeqMarker form; its arguments
		/// become Stats2, and label 11 then checks Mods against the rest.
		/// </summary>
		public Flowable MatchSecondConstructorBody( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchSecondStatements( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 11, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchSecondConstructorMods( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchSameMods( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same element-by-element comparison as MatchSameHeader, against the Mods segment. The
		/// first constructor's Mods ran to the end of its arguments, so this checks the second
		/// constructor's tail.
		/// </summary>
		public Flowable MatchSameMods( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			Compound a = null;
			Compound c = null;
			Sexp x = cframe.getBinding( SymbolRegistry.Mods).firstValue();
			if (!(!( x is SegmentAtom)))
			{
				SegmentAtom temp_sa = (SegmentAtom)x;
				a = temp_sa.getEnd();
				c = temp_sa.getStart();
			}
			else
			{
				throw new System.Exception( "Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (c != a)
			{
				if (!(!( exp == Compound.nil)))
					return KStream.theEmptyStream;
				if (!( exp.car.equalp( c.car)))
					return KStream.theEmptyStream;
				c = c.cdr;
				exp = exp.cdr;
			}
			return MatchSecondConstructorEnd( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires that nothing follows the repeated Mods; the frame is then the answer.
		/// </summary>
		public Flowable MatchSecondConstructorEnd( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!( exp == Compound.nil))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSecondStatements( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.SeqMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchSecondStatementsArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchSecondStatementsArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindSecondStatements( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSecondStatements( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.Stats2, (Flowable)val));
		}
		
		/// <summary>
		/// Inverts the head of MixingFiles: FALSE gives TRUE and any other value gives FALSE. Label
		/// 10 runs it in an environment adjoined with the first constructor's frame.
		/// </summary>
		public Flowable NotMixingFiles( Environment env, Globals globals) 
		{
			return (Flowable)((env.lookupVariable( SymbolRegistry.MixingFiles).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
		}
		
		public Flowable MatchFirstConstructor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			return CheckFirstConstructorFunctor( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element must be a ClassConstructorMarker form; its arguments are split below into
		/// Header, one SeqMarker element and Mods.
		/// </summary>
		public Flowable CheckFirstConstructorFunctor( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ClassConstructorMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchFirstConstructorArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchFirstConstructorArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchFirstConstructorHeader( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Header is a segment of the first constructor's arguments scanned from their start. Any
		/// SeqMarker element can end it: the earliest is tried first and later ones arrive through
		/// the label 8 promise. The element after Header becomes Stats1, and label 7 takes the rest
		/// as Mods.
		/// </summary>
		public Flowable MatchFirstConstructorHeader( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.Header, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchFirstConstructorBody( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 8, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchFirstConstructorBody( exp, cframe, env, globals);
		}
		
		public Flowable MatchFirstConstructorBody( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			return MatchFirstStatements( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 7, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchFirstConstructorMods( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindFirstConstructorMods( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Mods is everything after the statements element, possibly empty; MatchSameMods later
		/// compares against it.
		/// </summary>
		public Flowable BindFirstConstructorMods( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.Mods, (Flowable)val));
		}
		
		public Flowable MatchFirstStatements( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.SeqMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchFirstStatementsArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchFirstStatementsArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindFirstStatements( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Stats1 takes all arguments of the first constructor's SeqMarker element.
		/// </summary>
		public Flowable BindFirstStatements( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.Stats1, (Flowable)val));
		}
		
		/// <summary>
		/// Merges the two constructors' statement lists into ResultStats. It rebuilds the class as
		/// S1, one ClassConstructorMarker form holding Header, a SeqMarker of ResultStats and Mods,
		/// then S2 and S3. The second constructor element is not emitted.
		/// </summary>
		public Flowable BuildRule1( Environment env, Globals globals) 
		{
			Environment hold = env;
			Flowable condResult;
			// IsEmptySegment answering FALSE for both lists means both have statements; only then
			// is a BlankLineMarker form placed between them. Example: Stats1 a and Stats2 b give
			// Segment of a, blank line, b; with Stats1 empty they give just b.
			if (env.lookupVariable( SymbolRegistry.IsEmptySegment).apply( env.lookupVariable( SymbolRegistry.Stats1).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE
				&& env.lookupVariable( SymbolRegistry.IsEmptySegment).apply( env.lookupVariable( SymbolRegistry.Stats2).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				Flowable first = env.lookupVariable( SymbolRegistry.Segment);
				Flowable second = env.lookupVariable( SymbolRegistry.Stats1);
				Flowable third = env.lookupVariable( SymbolRegistry.BlankLineMarker);
				// The argument list for BlankLineMarker is built on first use and kept in
				// CompoundCache.BlankLineArgs for later calls.
				Compound blankLineArgs = CompoundCache.BlankLineArgs ?? ( CompoundCache.BlankLineArgs = new Compound((Sexp) CompoundCache.BlankLineValue, Compound.nil));
				Flowable fourth = third.apply( blankLineArgs, null, globals).crossCons( env.lookupVariable( SymbolRegistry.Stats2).crossAppend( Compound.nil));
				condResult = first.apply( second.crossAppend( fourth), null, globals);
			}
			else
			{
				condResult = env.lookupVariable( SymbolRegistry.Segment).apply( env.lookupVariable( SymbolRegistry.Stats1).crossAppend( env.lookupVariable( SymbolRegistry.Stats2).crossAppend( Compound.nil)), null, globals);
			}
			((Sexp)hold.defineVariable( SymbolRegistry.ResultStats, condResult)).forceAllSolutions();
			// ResultStats is defined into env on the line above (hold and env are the same
			// object), with all its solutions forced, before this lookup reads it.
			return env.lookupVariable( SymbolRegistry.ClassMarker).apply( env.lookupVariable( SymbolRegistry.S1).crossAppend( env.lookupVariable( SymbolRegistry.ClassConstructorMarker).apply( env.lookupVariable( SymbolRegistry.Header).crossAppend( env.lookupVariable( SymbolRegistry.SeqMarker).apply( env.lookupVariable( SymbolRegistry.ResultStats).crossAppend( Compound.nil), null, globals).crossCons( env.lookupVariable( SymbolRegistry.Mods).crossAppend( Compound.nil))), null, globals).crossCons( env.lookupVariable( SymbolRegistry.S2).crossAppend( env.lookupVariable( SymbolRegistry.S3).crossAppend( Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Rule 0 matcher entry: an S1 segment, an ExtendsMarker element, an S2 segment, a
		/// MethodMarker element, an S3 segment, an ImplementsMarker element, then the rest as S4.
		/// Each of the three scans resumes on its own label: 5, 3 and 1.
		/// </summary>
		public Flowable MatchRule0( Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			return MatchRule0Prefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the extends element, binding S1 and resuming through label 5.
		/// </summary>
		public Flowable MatchRule0Prefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S1, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule0Extends( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 5, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchRule0Extends( exp, cframe, env, globals);
		}
		
		public Flowable MatchRule0Extends( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			// For each frame from the extends element, label 4 starts the S2 scan on the list
			// after it.
			return MatchExtends( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 4, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule0AfterExtends( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchRule0MethodPrefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the method element, binding S2 and resuming through label 3.
		/// </summary>
		public Flowable MatchRule0MethodPrefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S2, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule0Method( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 3, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchRule0Method( exp, cframe, env, globals);
		}
		
		public Flowable MatchRule0Method( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			// For each frame from the method element, label 2 starts the S3 scan on the list after
			// it.
			return MatchMethod( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 2, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule0AfterMethod( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchRule0ImplementsPrefix( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the implements element, binding S3 and resuming through label 1.
		/// </summary>
		public Flowable MatchRule0ImplementsPrefix( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame hold = cframe;
			Flowable ama = null;
			SegmentAtom val = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S3, (Flowable)val));
			while (!( exp == Compound.nil))
			{
				if (!( (ama = MatchRule0Implements( exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					//Stream was not empty and we should yield control
					return ama.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 1, new object[]{exp, iseg, hold, env, globals}));
				}
				exp = exp.cdr;
				val.setEnd( exp);
			}
			return MatchRule0Implements( exp, cframe, env, globals);
		}
		
		public Flowable MatchRule0Implements( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!(!( exp == Compound.nil)))
				return KStream.theEmptyStream;
			// For each frame from the implements element, label 0 binds everything after it as S4.
			return MatchImplements( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 0, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchRule0Rest( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindRule0Rest( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRule0Rest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S4, (Flowable)val));
		}
		
		public Flowable MatchImplements( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ImplementsMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchImplementsArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchImplementsArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindImplementsArgs( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// T takes all of the implements form's arguments, including none.
		/// </summary>
		public Flowable BindImplementsArgs( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.T, (Flowable)val));
		}
		
		public Flowable MatchMethod( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.MethodMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchMethodArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The method form needs at least one argument, and its first must be equalp to
		/// CompoundCache.MethodKeyword; that argument is skipped and R takes the rest. nil, or a
		/// different first argument, gives the empty stream.
		/// </summary>
		public Flowable MatchMethodArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!( exp == Compound.nil || !exp.car.equalp( (Sexp)CompoundCache.MethodKeyword)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindMethodRest( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindMethodRest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			SegmentAtom val = new SegmentAtom( exp, Compound.nil);
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.R, (Flowable)val));
		}
		
		public Flowable MatchExtends( Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ExtendsMarker);
			if (!(!( exp == null)))
				return KStream.theEmptyStream;
			return MatchExtendsArgs( ((Compound)exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs exactly one argument, and AMHelper.isType must accept it for DotnetFormName; it is
		/// then bound as DotnetFormName. Zero arguments, two or more, or a failed type check give
		/// the empty stream.
		/// </summary>
		public Flowable MatchExtendsArgs( Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!( exp == Compound.nil || exp.cdr != Compound.nil))
			{
				if (!( AMHelper.isType( SymbolRegistry.DotnetFormName, exp.car, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					cframe = cframe.addBinding( new Binding( SymbolRegistry.DotnetFormName, (Flowable)exp.car));
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds the class as S1, the extends form, the implements form with T, S2, the method
		/// form with MethodKeyword put back in front of R, then S3 and S4. The implements element
		/// thus moves from after the method to right after the extends element.
		/// </summary>
		public Flowable BuildRule0( Environment env, Globals globals) 
		{
			return env.lookupVariable( SymbolRegistry.ClassMarker).apply( env.lookupVariable( SymbolRegistry.S1).crossAppend( env.lookupVariable( SymbolRegistry.ExtendsMarker).apply( env.lookupVariable( SymbolRegistry.DotnetFormName).crossCons( Compound.nil), null, globals).crossCons( env.lookupVariable( SymbolRegistry.ImplementsMarker).apply( env.lookupVariable( SymbolRegistry.T).crossAppend( Compound.nil), null, globals).crossCons( env.lookupVariable( SymbolRegistry.S2).crossAppend( env.lookupVariable( SymbolRegistry.MethodMarker).apply( ((Sexp)CompoundCache.MethodKeyword).crossCons( env.lookupVariable( SymbolRegistry.R).crossAppend( Compound.nil)), null, globals).crossCons( env.lookupVariable( SymbolRegistry.S3).crossAppend( env.lookupVariable( SymbolRegistry.S4).crossAppend( Compound.nil))))))), null, globals);
		}
		
		/// <summary>
		/// Selects the rule apply runs: 0 to 3 pick MatchRule0 to MatchRule3 with their builders.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public PatternClosure( int cid, Environment env, Globals globals) : base( env) 
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatch for every deferred step made in this class. Builder labels 23, 19, 16 and 6
		/// adjoin the frame and rebuild. Scan labels 22, 18, 15, 13, 8, 5, 3 and 1 restart a prefix
		/// scan one element further from the saved exp, iseg and hold. The other labels take arg as
		/// the frame and match the saved remaining list.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg) 
		{
			Flowable ama = null;
			switch (label)
			{
				case 23:
				{
					// The builder runs in the closure's own env adjoined with the frame, not in
					// the env saved when matching started; the adjoined environment is also left
					// in the static InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead());
					ama = BuildRule3( InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}
				
				case 22:
				{
					// state[0] is the position whose attempt just produced answers; its cdr moves
					// one element on, so the resumed scan's segment is one element longer.
					ama = MatchRule3Prefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 21:
				{
					// arg is one answer frame from the comment matcher; the saved list is what
					// follows the comment element.
					ama = MatchRule3Colon( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 20:
				{
					ama = MatchRule3Rest( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 19:
				{
					InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead());
					ama = BuildRule2( InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}
				
				case 18:
				{
					ama = MatchRule2Prefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 17:
				{
					ama = MatchRule2Rest( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 16:
				{
					InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead());
					ama = BuildRule1( InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}
				
				case 15:
				{
					ama = MatchRule1Prefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 14:
				{
					ama = MatchRule1Middle( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 13:
				{
					ama = MatchRule1MiddlePrefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 12:
				{
					ama = MatchRule1Rest( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 11:
				{
					ama = MatchSecondConstructorMods( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 10:
				{
					Flowable val_2 = null;
					// Guard on the first constructor's frame. An empty result or a single FALSE
					// drops the frame, and a single other value passes arg through unchanged. A
					// result with several answers is filtered by label 9, which keeps the frame
					// once per non-FALSE answer.
					val_2 = NotMixingFiles( ((Environment)state[0]).adjoin( (Frame)(object)arg), ((Globals)state[1]));
					if (!(!( val_2 == KStream.theEmptyStream)))
						ama = KStream.theEmptyStream;
					else if (!(!( val_2.isSingletonStream())))
					{
						if (!(!( val_2 == Globals.FALSE)))
							ama = KStream.theEmptyStream;
						else
							return arg;
					}
					else
					{
						ama = val_2.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 9, new object[]{arg}));
					}
					break;
				}
				
				case 9:
				{
					// Label 9 drops any guard answer that is FALSE. For any other answer it
					// returns the saved frame from state[0].
					if (!(!( arg == Globals.FALSE)))
						return KStream.theEmptyStream;
					ama = (Flowable)state[0];
					break;
				}
				
				case 8:
				{
					// Resumes the Header scan one argument further inside the first constructor.
					ama = MatchFirstConstructorHeader( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 7:
				{
					ama = MatchFirstConstructorMods( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 6:
				{
					InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead());
					ama = BuildRule0( InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}
				
				case 5:
				{
					ama = MatchRule0Prefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 4:
				{
					ama = MatchRule0AfterExtends( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 3:
				{
					ama = MatchRule0MethodPrefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 2:
				{
					ama = MatchRule0AfterMethod( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				case 1:
				{
					ama = MatchRule0ImplementsPrefix( ((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
				
				case 0:
				{
					ama = MatchRule0Rest( ((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				
				default:
				{
					break;
				}
				
			}
			return ama;
		}
		
		/// <summary>
		/// Runs the rule selected by closureid on args. When exp is not CallXOperator, only the
		/// head frame of the match is rebuilt once; when it is, every frame goes through the rule's
		/// builder label and the rebuilt results come back as a stream.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals) 
		{
			Flowable ama = null;
			Flowable extendresult = null;
			switch (closureid)
			{
				case 3:
				{
					extendresult = MatchRule3( args, env, globals);
					if (!( extendresult == KStream.theEmptyStream))
					{
						if (!( exp == SymbolRegistry.CallXOperator))
						{
							// Only the head frame is adjoined and rebuilt; later answers in
							// extendresult are not used on this path.
							ama = BuildRule3( env.adjoin( (Frame)(object)extendresult.getHead()), globals);
						}
						else
						{
							// Each frame of the match stream goes to label 23, which adjoins it to
							// env and runs BuildRule3.
							ama = extendresult.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 23, new object[]{globals}));
						}
					}
					break;
				}
				
				case 2:
				{
					extendresult = MatchRule2( args, env, globals);
					if (!( extendresult == KStream.theEmptyStream))
					{
						if (!( exp == SymbolRegistry.CallXOperator))
						{
							ama = BuildRule2( env.adjoin( (Frame)(object)extendresult.getHead()), globals);
						}
						else
						{
							ama = extendresult.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 19, new object[]{globals}));
						}
					}
					break;
				}
				
				case 1:
				{
					extendresult = MatchRule1( args, env, globals);
					if (!( extendresult == KStream.theEmptyStream))
					{
						if (!( exp == SymbolRegistry.CallXOperator))
						{
							ama = BuildRule1( env.adjoin( (Frame)(object)extendresult.getHead()), globals);
						}
						else
						{
							ama = extendresult.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 16, new object[]{globals}));
						}
					}
					break;
				}
				
				case 0:
				{
					extendresult = MatchRule0( args, env, globals);
					if (!( extendresult == KStream.theEmptyStream))
					{
						if (!( exp == SymbolRegistry.CallXOperator))
						{
							ama = BuildRule0( env.adjoin( (Frame)(object)extendresult.getHead()), globals);
						}
						else
						{
							ama = extendresult.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, 6, new object[]{globals}));
						}
					}
					break;
				}
				
				default:
				{
					break;
				}
				
			}
			// On no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as it
			// is, and any other exp raises OutOfTheLanguageException.
			if (!(!( extendresult == KStream.theEmptyStream)))
			{
				if (!(!( exp == SymbolRegistry.CallXOperator)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if (!(!( exp is SymbolAtom)))
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException( exp);
					}
				}
			}
			return ama;
		}
		
		/// <summary>
		/// Gives a closure for the same rule bound to another environment; null is passed for
		/// globals because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy( Environment env) 
		{
			return new PatternClosure(closureid, env, null);
		}
	}
}
