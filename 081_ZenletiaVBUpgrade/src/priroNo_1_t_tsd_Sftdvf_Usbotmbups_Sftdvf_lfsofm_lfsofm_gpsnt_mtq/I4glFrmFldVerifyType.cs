/*
 * Defines three pattern-matching type constructors for form property declarations, each paired
 * with a closure that rewrites a matched term through an arrow function looked up by symbol. Each
 * type's constructor binds RPropDeclaration to itself, and its match method checks the shape of an
 * argument list, binds parts of it into a Frame, and returns KStream.theEmptyStream on a mismatch.
 * execbody installs the paired ResTo closure as the ResTo method, but only while the environment
 * is not yet initialized. When applied, a closure binds its whole argument list as Object, adjoins
 * that frame to its own environment, and passes the bound pieces to the arrow. Under CallxOperator
 * it instead flatmaps the match stream through call label 0.
 */
using System;
using Zenletia.Kablok.Runtime;
using java = System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using krt_exception=Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	
	/// <summary>
	/// Type constructor that accepts a list of exactly one element of type RBool and binds that
	/// element as Verify.
	/// </summary>
	[System.Serializable()]
	public class I4glFrmFldVerifyType : TypeConstructor
	{
		
		/// <summary>
		/// Binds the functor to a new instance in env and returns the result of defineVariable; the
		/// constructor also binds RPropDeclaration, so one call defines two names.
		/// </summary>
		public static Flowable Define ( SymbolAtom functor, Environment env, Globals globals )
		{
			return env.defineVariable( functor, new I4glFrmFldVerifyType( env, globals ) ) ;
		}
		
		
		/// <summary>
		/// The IsInitialized guard installs the ResTo closure, with closure id 0, only on an
		/// uninitialized environment, so a second run leaves the existing method in place.
		/// </summary>
		public override void execbody ( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() ) {
				env.defineMethod( FormSymbols.ResTo, new I4glFrmFldVerifyResTo( 0, env, globals ) );
			}
			
			
			return ;
		}
		
		
		public override Flowable match ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			
			// True only when exp is non-nil and its cdr is nil, i.e. exactly one element: (b)
			// passes, while () and (a b) both fall to the empty-stream branch.
			if ( !( exp == Compound.nil || !( exp.cdr == Compound.nil ) ) )
			{
				
				// A one-element list whose element is not an RBool still fails the match, with no
				// partial frame returned.
				if ( AMHelper.isType( FormSymbols.RBool, exp.car, env, globals ) )
				{
					frame = (Frame) frame.addBinding( new Binding( FormSymbols.Verify, exp.car ) );
				}
				
				else
				{
					return KStream.theEmptyStream;
				}
				
				
				return frame;
			}
			
			
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Besides storing env and globals, marks the type as RPropDeclaration and binds that
		/// symbol in e to this instance.
		/// </summary>
		public I4glFrmFldVerifyType ( Environment e, Globals g ) : base( FormSymbols.I4glFrmFldVerify )
		{
			
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable( FormSymbols.RPropDeclaration, this );
		}
	}
	
	/// <summary>
	/// Closure installed as the ResTo method of I4glFrmFldVerifyType; closure id 0 is the only body
	/// that apply handles.
	/// </summary>
	[System.Serializable()]
	public class I4glFrmFldVerifyResTo : ClosureAtom
	{
		
		/// <summary>
		/// Matching here never rejects on content; it starts from an empty frame and binds the
		/// whole argument list.
		/// </summary>
		public Flowable MatchArgs ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			return MatchRest( exp, exp, frame, env, globals ) ;
		}
		
		
		public Flowable MatchRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
			// The segment runs from exp to the end of the list, so for arguments (a b) Object is
			// bound to the segment a b.
			return (Frame) cframe.addBinding( new Binding( FormSymbols.Object, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}
		
		
		public Flowable Rewrite ( Environment env, Globals globals )
		{
			
			// Builds the list Verify followed by the elements of Object and applies the
			// I4glFrmFldVerifyArrow function to it with a null exp. Verify is not bound by
			// MatchArgs, so it must already be visible through env.
			return env.lookupVariable( FormSymbols.I4glFrmFldVerifyArrow ).apply( env.lookupVariable( FormSymbols.Verify ).crossCons( env.lookupVariable( FormSymbols.Object ).crossAppend( Compound.nil ) ), null, globals ) ;
		}
		
		
		/// <summary>
		/// Label 0 is the continuation created in apply's flatmap branch: each matched frame is
		/// adjoined to the closure environment and rewritten with the Globals held in state[0]. Any
		/// other label returns null.
		/// </summary>
		public override Flowable call ( int label, Object[] state, Sexp arg )
		{
			
			Flowable result = null;
			switch ( label )
			{
				
				case 0:
				InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
				result = Rewrite( InternalFunction.addjoinresult, (Globals) state[0] );
				break;
				
				default:
				break;
			}
			
			
			return result;
			
		}
		/// <summary>
		/// Selects the body that apply runs; any value other than 0 skips matching entirely.
		/// </summary>
		public int closureid = 0;
		
		public I4glFrmFldVerifyResTo ( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Two modes. When exp is CallxOperator, every frame of the match stream is rewritten
		/// lazily through call. Otherwise only the head frame is rewritten, at once.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			
			Flowable result = null;
			Flowable matched = null;
			
			switch ( closureid )
			{
				
				case 0:
				matched = MatchArgs( args, env, globals ) ;
				if ( !( matched == KStream.theEmptyStream ) )
				{
					if ( !( exp == FormSymbols.CallxOperator ) )
					{
						result = Rewrite( env.adjoin( (Frame) matched.getHead() ), globals ) ;
					}
					
					else
					{
						result = matched.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 0, new Object[] { globals} ) ) ;
					}
				}
				
				break;
				
				default:
				break;
			}
			
			
			// Fallback on no match: under CallxOperator it yields an empty stream; a symbol exp is
			// returned unchanged; any other exp raises OutOfTheLanguageException.
			if ( matched == KStream.theEmptyStream )
			{
				if ( exp == FormSymbols.CallxOperator )
				{
					result = KStream.theEmptyStream;
				}
				
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException( exp );
				}
				
			}
			
			
			return result;
		}
		
		
		/// <summary>
		/// The copy keeps closureid but is bound to the given env; the constructor does not use
		/// globals, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env )
		{
			
			return new I4glFrmFldVerifyResTo( closureid, env, null );
		}
		
	}
	
	/// <summary>
	/// Same shape as I4glFrmFldVerifyType: one RBool element, bound here as WithoutNullInput.
	/// </summary>
	[System.Serializable()]
	public class I4glFrmWithoutNullInputType : TypeConstructor
	{
		
		public static Flowable Define ( SymbolAtom functor, Environment env, Globals globals )
		{
			return env.defineVariable( functor, new I4glFrmWithoutNullInputType( env, globals ) ) ;
		}
		
		
		public override void execbody ( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() ) {
				env.defineMethod( FormSymbols.ResTo, new I4glFrmWithoutNullInputResTo( 0, env, globals ) );
			}
			
			
			return ;
		}
		
		
		public override Flowable match ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			
			// Exactly one element is required, e.g. (b); () and (a b) return the empty stream.
			if ( !( exp == Compound.nil || !( exp.cdr == Compound.nil ) ) )
			{
				
				if ( AMHelper.isType( FormSymbols.RBool, exp.car, env, globals ) )
				{
					frame = (Frame) frame.addBinding( new Binding( FormSymbols.WithoutNullInput, exp.car ) );
				}
				
				else
				{
					return KStream.theEmptyStream;
				}
				
				
				return frame;
			}
			
			
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public I4glFrmWithoutNullInputType ( Environment e, Globals g ) : base( FormSymbols.I4glFrmWithoutNullInput )
		{
			
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable( FormSymbols.RPropDeclaration, this );
		}
	}
	
	/// <summary>
	/// ResTo closure for I4glFrmWithoutNullInputType; it mirrors I4glFrmFldVerifyResTo except for
	/// the symbols used in Rewrite.
	/// </summary>
	[System.Serializable()]
	public class I4glFrmWithoutNullInputResTo : ClosureAtom
	{
		
		public Flowable MatchArgs ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			return MatchRest( exp, exp, frame, env, globals ) ;
		}
		
		
		public Flowable MatchRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
			return (Frame) cframe.addBinding( new Binding( FormSymbols.Object, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}
		
		
		public Flowable Rewrite ( Environment env, Globals globals )
		{
			
			// Passes WithoutNullInput followed by the elements of Object to
			// I4glFrmWithoutNullInputArrow. WithoutNullInput must come from env, since MatchArgs
			// binds only Object.
			return env.lookupVariable( FormSymbols.I4glFrmWithoutNullInputArrow ).apply( env.lookupVariable( FormSymbols.WithoutNullInput ).crossCons( env.lookupVariable( FormSymbols.Object ).crossAppend( Compound.nil ) ), null, globals ) ;
		}
		
		
		public override Flowable call ( int label, Object[] state, Sexp arg )
		{
			
			Flowable result = null;
			switch ( label )
			{
				
				case 0:
				InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
				result = Rewrite( InternalFunction.addjoinresult, (Globals) state[0] );
				break;
				
				default:
				break;
			}
			
			
			return result;
			
		}
		public int closureid = 0;
		
		public I4glFrmWithoutNullInputResTo ( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
		
		
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			
			Flowable result = null;
			Flowable matched = null;
			
			switch ( closureid )
			{
				
				case 0:
				matched = MatchArgs( args, env, globals ) ;
				if ( !( matched == KStream.theEmptyStream ) )
				{
					if ( !( exp == FormSymbols.CallxOperator ) )
					{
						result = Rewrite( env.adjoin( (Frame) matched.getHead() ), globals ) ;
					}
					
					else
					{
						result = matched.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 0, new Object[] { globals} ) ) ;
					}
				}
				
				break;
				
				default:
				break;
			}
			
			
			// A non-zero closureid leaves matched null, which skips this block and returns null.
			if ( matched == KStream.theEmptyStream )
			{
				if ( exp == FormSymbols.CallxOperator )
				{
					result = KStream.theEmptyStream;
				}
				
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException( exp );
				}
				
			}
			
			
			return result;
		}
		
		
		public override ClosureAtom getcopy ( Environment env )
		{
			
			return new I4glFrmWithoutNullInputResTo( closureid, env, null );
		}
		
	}
	
	/// <summary>
	/// Type constructor for a list whose first element is a name and whose remaining elements must
	/// all be of type RDbDeclaration.
	/// </summary>
	[System.Serializable()]
	public class FormDatabaseType : TypeConstructor
	{
		
		public static Flowable Define ( SymbolAtom functor, Environment env, Globals globals )
		{
			return env.defineVariable( functor, new FormDatabaseType( env, globals ) ) ;
		}
		
		
		public override void execbody ( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() ) {
				env.defineMethod( FormSymbols.ResTo, new FormDatabaseResTo( 0, env, globals ) );
			}
			
			
			return ;
		}
		
		
		public override Flowable match ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			
			// An empty list fails; otherwise the head is bound as Name and only the tail goes on
			// to the declaration matcher.
			if ( !( exp == Compound.nil ) )
			{
				frame = (Frame) frame.addBinding( new Binding( FormSymbols.Name, exp.car ) );
				exp = exp.cdr;
			}
			
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			return MatchDbDcls( exp, exp, frame, env, globals ) ;
		}
		
		
		/// <summary>
		/// Binds DbDcls up front to a segment starting at iseg and widens it with setEnd as each
		/// element is accepted. Matching stops at the first element that is not an RDbDeclaration,
		/// and MatchEnd then fails unless the list is exhausted. For (n d1 d2), Name is n and
		/// DbDcls grows to cover d1 d2.
		/// </summary>
		public Flowable MatchDbDcls ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
			Flowable res = null;
			
			Frame frame = cframe;
			SegmentAtom dbDcls = new SegmentAtom( iseg, exp );
			
			cframe = (Frame) cframe.addBinding( new Binding( FormSymbols.DbDcls, dbDcls ) );
			
			while ( ! ( exp == Compound.nil ) )
			{
				if ( ! ( ( res = MatchDbDcl( exp.car, frame, env, globals ) ) == KStream.theEmptyStream ) )
				{
					exp = exp.cdr;
					
					// If a match yields more than one frame, each frame continues through call
					// label 0 with the remaining list and the original segment start.
					if ( ! res.isSingletonStream() )
					{
						return res.flatmap( new GenericInternalFunction( this, 0, new Object[] { exp, iseg, env, globals} ) ) ;
					}
					
					else
					{
						frame = (Frame) res.getHead();
					}
					
				}
				
				else
				{
					return MatchEnd( exp, cframe, env, globals ) ;
				}
				
				
				// Runs after exp has advanced, so the segment ends just before the first
				// unconsumed element.
				dbDcls.setEnd( exp );
			}
			
			
			return MatchEnd( exp, cframe, env, globals ) ;
		}
		
		
		/// <summary>
		/// Only tests the element's type; nothing is bound, and the incoming frame is returned
		/// unchanged on success.
		/// </summary>
		public Flowable MatchDbDcl ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ( !AMHelper.isType( FormSymbols.RDbDeclaration, exp, env, globals ) )
			{
				return KStream.theEmptyStream;
			}
			
			
			
			return cframe;
		}
		
		
		/// <summary>
		/// Success requires the whole list to be consumed; any leftover element means no match.
		/// </summary>
		public Flowable MatchEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Label 0 resumes MatchDbDcls, taking the remaining list, segment start, env and globals
		/// from state and the frame from arg.
		/// </summary>
		public override Flowable call ( int label, Object[] state, Sexp arg )
		{
			
			Flowable result = null;
			switch ( label )
			{
				
				case 0:
				result = MatchDbDcls( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
				break;
				
				default:
				break;
			}
			
			
			return result;
			
		}
		
		/// <summary>
		/// Marks this type as RPropDeclaration and binds that symbol in e to the new instance.
		/// </summary>
		public FormDatabaseType ( Environment e, Globals g ) : base( FormSymbols.FormDatabase )
		{
			
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable( FormSymbols.RPropDeclaration, this );
		}
	}
	
	[System.Serializable()]
	public class FormDatabaseResTo : ClosureAtom
	{
		
		public Flowable MatchArgs ( Compound exp, Environment env, Globals globals )
		{
			
			Frame frame = PairFrame.nil;
			
			return MatchRest( exp, exp, frame, env, globals ) ;
		}
		
		
		public Flowable MatchRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
			return (Frame) cframe.addBinding( new Binding( FormSymbols.Object, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}
		
		
		public Flowable Rewrite ( Environment env, Globals globals )
		{
			
			// Builds Name followed by the DbDcls elements and then the Object elements, and
			// applies FormDatabaseArrow to that list. Name and DbDcls must be visible through env,
			// since MatchArgs binds only Object.
			return env.lookupVariable( FormSymbols.FormDatabaseArrow ).apply( env.lookupVariable( FormSymbols.Name ).crossCons( env.lookupVariable( FormSymbols.DbDcls ).crossAppend( env.lookupVariable( FormSymbols.Object ).crossAppend( Compound.nil ) ) ), null, globals ) ;
		}
		
		
		public override Flowable call ( int label, Object[] state, Sexp arg )
		{
			
			Flowable result = null;
			switch ( label )
			{
				
				case 0:
				InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
				result = Rewrite( InternalFunction.addjoinresult, (Globals) state[0] );
				break;
				
				default:
				break;
			}
			
			
			return result;
			
		}
		public int closureid = 0;
		
		public FormDatabaseResTo ( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
		
		
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			
			Flowable result = null;
			Flowable matched = null;
			
			switch ( closureid )
			{
				
				case 0:
				matched = MatchArgs( args, env, globals ) ;
				if ( !( matched == KStream.theEmptyStream ) )
				{
					if ( !( exp == FormSymbols.CallxOperator ) )
					{
						result = Rewrite( env.adjoin( (Frame) matched.getHead() ), globals ) ;
					}
					
					else
					{
						// Each frame of the match stream is handed to call label 0, which adjoins
						// it and rewrites it with the captured globals.
						result = matched.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 0, new Object[] { globals} ) ) ;
					}
				}
				
				break;
				
				default:
				break;
			}
			
			
			// With no match, CallxOperator yields an empty stream, a symbol exp is returned as is,
			// and anything else throws OutOfTheLanguageException.
			if ( matched == KStream.theEmptyStream )
			{
				if ( exp == FormSymbols.CallxOperator )
				{
					result = KStream.theEmptyStream;
				}
				
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException( exp );
				}
				
			}
			
			
			return result;
		}
		
		
		/// <summary>
		/// Rebinds the copy to env while keeping closureid; the globals argument is not used by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env )
		{
			
			return new FormDatabaseResTo( closureid, env, null );
		}
		
	}
	
}
