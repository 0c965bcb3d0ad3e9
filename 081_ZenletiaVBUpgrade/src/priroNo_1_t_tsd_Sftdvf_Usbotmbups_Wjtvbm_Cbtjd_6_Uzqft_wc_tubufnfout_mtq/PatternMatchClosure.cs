/*
 * Implements four pattern-matching closures for the Kablok runtime, chosen by closureid; each
 * matches an argument list against a fixed shape, binds parts of it in a frame, and builds a
 * result from those bindings. apply runs the matcher for the closure's id, and each matcher
 * returns either a Frame or KStream.theEmptyStream on failure. Two of the matchers scan a string's
 * characters for a prefix segment followed by a two-cell delimiter pair. They offer later split
 * points lazily through GenericPromise objects that re-enter call with labels 0 and 3. When exp is
 * CallXOperator, the matched frames go through flatmap into call with labels 2, 4 or 5; otherwise
 * the head frame is adjoined and the result body runs directly.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
		/// <summary>
		/// Serializable closure whose behaviour is fixed by closureid at construction; every result
		/// body evaluates in the base class's env after the matched frame has been adjoined to it.
		/// </summary>
		[System.Serializable()]
	public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Closure 3 matcher: starts from an empty PairFrame and binds the whole argument list as
		/// one segment, with no shape check on the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Items to a SegmentAtom running from the head of exp to Compound.nil, so it covers
		/// the full list. iseg, env and globals are not read, and the returned Flowable is the
		/// extended frame itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Items, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Result body for closure 3: reads back the Items segment, so env must already have the
		/// matcher's frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSegmentVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			env.lookupVariable(MigrationSymbols.Items);
		}
		
		/// <summary>
		/// Closure 2 matcher: succeeds only for a list of exactly two elements that are equalp to
		/// each other. For example, (a a) yields a frame with Str bound to a, while (a b) or a
		/// three-element list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Str, exp.car));
				exp = exp.cdr;
				// Compares the second element with the value just bound to Str, which is the first
				// element; exp has already been advanced to the tail.
				if( !cframe.getBinding(MigrationSymbols.Str).firstValue().equalp(exp.car) )
				{
					return
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
				
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Result body for closure 2: ignores the frame and always returns Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Closure 1 matcher: the list must hold exactly two elements. The first is bound to Str1,
		/// and the second must be a string that MatchStringPattern accepts; an empty, one-element
		/// or longer list fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Str1, exp.car));
				exp = exp.cdr;
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return
				MatchStringPattern(exp.car, cframe, env, globals);
			}
			return
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only StringAtom values are matched; they are turned into a character list so the segment
		/// scan can walk them cell by cell, and any other Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return
				MatchCharSequence(( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals); 
			}
			
			return
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the scan with both the segment start and the cursor at the first character, so S1
		/// begins as an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			MatchSequenceSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for a split where the remaining characters are exactly the delimiter pair,
		/// binding S1 to the characters before it. bframe keeps the frame from before S1 is added,
		/// so a resumed search starts from it and never stacks two S1 bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg;
			bframe = cframe;
			val = null;
			// seg is the same object as the bound S1 value, so each setEnd below widens the bound
			// segment in place without adding another binding.
			cframe = 
				cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.S1, 
				seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp)));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// On a match, the frame is returned interleaved with a promise (label 3 in call)
				// that restarts the scan one cell further on, from bframe and with a fresh
				// SegmentAtom, so the frame already handed out keeps its own segment. Worked case:
				// for five characters ending in the pair, the cursor at each of the first three
				// cells fails the length test and the fourth matches, giving S1 the first three
				// characters.
				if (( val = MatchDelimitedPair(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return
					val.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 3, new object[]	
					{
						exp, iseg, bframe, env, globals
					}));
				} 
				else
				{
					// Advances the cursor and moves the segment end with it, so S1 always covers
					// the characters from iseg up to the cursor.
					exp = exp.cdr; seg.setEnd(exp);
				}
				
			}
			// Reached once the cursor is Compound.nil, so MatchDelimitedPair is asked about the
			// empty tail.
			return
			MatchDelimitedPair(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a tail of exactly two cells, OpenParenCharacter then CloseParenCharacter, and
		/// returns the frame unchanged. Because the length must be exactly two, only the last two
		/// cells of a list can ever match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2 )
			{
				if( !exp.car.equalp( SexpressionAtoms.OpenParenCharacter ) )
				{
					return
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if( !exp.car.equalp( SexpressionAtoms.CloseParenCharacter ) )
				{
					return
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return
				cframe;
				
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Result body for closure 1: applies the function bound to MatchEwiParamEntityName to a
		/// two-element list. The list holds Str1, then the result of applying the StringKeyword
		/// function to S1 crossAppended with nil. The matcher's frame must be adjoined to env
		/// before this runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			env.lookupVariable(MigrationSymbols.MatchEwiParamEntityName).apply(env.lookupVariable(MigrationSymbols.Str1).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Closure 0 matcher: the first element must be a string made of a prefix plus the
		/// delimiter pair. Each frame that match yields is passed with the remaining list to label
		/// 1 of call; an empty list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOverElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return
				MatchElementAtom(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[]
				{
					exp.cdr, env, globals
				}));
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Continuation for closure 0 (label 1): the remaining list must hold exactly one element,
		/// which is bound to Str2 in the frame produced by the string match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Str2, exp.car));
				return
				cframe;
				
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same type check as MatchStringPattern, but it feeds the element scan, whose promise
		/// resumes through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return
				MatchCharSequenceElement(( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals); 
			}
			
			return
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			MatchSequenceElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors MatchSequenceSegments step for step, differing only in testing with
		/// MatchDelimitedSequence and resuming through label 0 rather than 3; keeping the two scans
		/// in step means editing both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg;
			bframe = cframe;
			val = null;
			cframe = 
				cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.S1, 
				seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp)));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (( val = MatchDelimitedSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return
					val.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, new object[]	
					{
						exp, iseg, bframe, env, globals
					}));
				} 
				else
				{
					exp = exp.cdr; seg.setEnd(exp);
				}
				
			}
			return
			MatchDelimitedSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same test as MatchDelimitedPair: exactly two cells, OpenParenCharacter then
		/// CloseParenCharacter, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2 )
			{
				if( !exp.car.equalp( SexpressionAtoms.OpenParenCharacter ) )
				{
					return
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if( !exp.car.equalp( SexpressionAtoms.CloseParenCharacter ) )
				{
					return
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return
				cframe;
				
			} 
			else
			{
				return
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Result body for closure 0: applies the MatchEwiParamEntityName function to a two-element
		/// list of the StringKeyword result for S1 followed by Str2, the reverse of
		/// BuildConsResult's order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
			env.lookupVariable(MigrationSymbols.MatchEwiParamEntityName).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Str2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects which matcher and result body apply uses. Only the values 0 to 3 have cases; any
		/// other id leaves both bindings and res null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatch target for the GenericPromise and GenericInternalFunction objects built in this
		/// class; label picks the step and state holds the arguments captured when the object was
		/// built. Labels 2, 4 and 5 take the head of arg as a frame, label 1 takes arg itself as
		/// the frame, and labels 0 and 3 ignore arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 5: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, so that field is shared with every
					// other user of it between this assignment and the call that reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return result = 
					LookupSegmentVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
				case 4: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return result = 
					BuildConsResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
				// Resumes the segment scan at the cell after the captured cursor, using the frame
				// saved before S1 was bound; labels 3 and 0 differ only in which scan they resume.
				case 3: 
					result = 
					MatchSequenceSegments(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return result = 
					BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
				// state was captured by MapOverElements as the remaining list, env and globals.
				case 1: 
					result = 
					BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					
				case 0: 
					result = 
					MatchSequenceElements(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			}
			return
			result;
		}
		
		/// <summary>
		/// Runs the matcher for closureid on args; exp decides the result mode. CallXOperator asks
		/// for all results as a stream, while any other exp uses only the head frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				
				case 3:  bindings = BindWholeForm(args, env, globals);
					if( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						if( exp != MigrationSymbols.CallXOperator) 
						{
							res = LookupSegmentVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						} 
						else
						{
							// With CallXOperator, each frame is mapped through call label 5, which
							// adjoins it and reads Items.
							res = 
							bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
						
					}
					break;
					
				// Closure 2 uses the head frame whatever exp is, so a match always gives TRUE.
				case 2:  bindings = MatchLiteralPair(args, env, globals);
					if( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						res = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					
					break;
					
				case 1:  bindings = MatchSingleElement(args, env, globals);
					if( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						if( exp != MigrationSymbols.CallXOperator) 
						{
							res = BuildConsResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						} 
						else
						{
							res = 
							bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
						}
						
					}
					
					break;
					
				case 0:  bindings = MapOverElements(args, env, globals);
					if( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						// Without CallXOperator only the head frame of the string match is used,
						// so the later split points held in promises are never forced.
						if( exp != MigrationSymbols.CallXOperator) 
						{
							res = BuildSegmentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						} 
						else
						{
							res = 
							bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
						}
						
					}
					
					break;
					
			}
			// When the matcher fails, a CallXOperator caller gets the empty stream, a SymbolAtom
			// exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
			if( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				if( exp == MigrationSymbols.CallXOperator) 
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else
				{
					if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
					{
						res = exp;
					} 
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return
			res;
		}
		
		/// <summary>
		/// Makes a closure with the same id bound to another environment; globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return
			new PatternMatchClosure(closureid, env, null);
		}
		
	}
}
