/*
 * Defines three pattern-matching type constructors and four closures for the Kablok evaluator. A
 * constructor splits an input list into named bindings, and its closure later binds a second
 * argument list and passes everything to a result function looked up by symbol. match binds
 * InputMark to the list's head, then either CondCode to the remaining segment or, for exactly two
 * elements, Code to the second one. execbody installs the paired closure as the ResTo method on an
 * environment that is not yet initialized. A closure's apply binds Object to its whole argument
 * list, adjoins that frame to its environment, and applies a result value to a list built from
 * InputMark, CondCode or Code, and Object; with CallxOperator it instead flatmaps over the frame
 * stream, re-entering through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix
{
	#region Module Level Declares 
	/// <summary>
	/// Binds a head and a tail segment, and wires SegmentAppendClosure2 as its ResTo method.
	/// </summary>
	[System.Serializable]
	public class SingleHeadConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds the new constructor under functor in env; the constructor itself also registers
		/// the same instance under REventDeclaration.
		/// </summary>
		public static Flowable DefineSingleHead( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new SingleHeadConstructor( env, globals ) );
		}
		/// <summary>
		/// The IsInitialized check keeps ResTo from being defined again on an environment already
		/// set up; closure id 0 selects the only case the closure's apply handles.
		/// </summary>
		public override void execbody( Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.ResTo, new SegmentAppendClosure2( 0, env, globals ) );
			}
		}
		/// <summary>
		/// For (k a b), binds InputMark to k and CondCode to a segment of (a b); for (k) the
		/// segment is empty; an empty input yields the empty stream, meaning no match.
		/// </summary>
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(Compound.nil != exp)
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.InputMark, exp.car  ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// exp now holds the list after the head, so the tail segment starts there.
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Adds the CondCode binding and returns the extended frame itself as the match result.
		/// </summary>
		public Flowable BindSegmentTail( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.CondCode, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// FormOnKey goes to the base as this constructor's symbol, while type is set to
		/// REventDeclaration.
		/// </summary>
		public SingleHeadConstructor( Environment e, Globals g) : base( SymbolCatalog.FormOnKey )
		{
			this.env = e; this.globals = g;
			this.type = SymbolCatalog.REventDeclaration;
			e.defineVariable(SymbolCatalog.REventDeclaration, this);
		}
	}
	/// <summary>
	/// Same matching as SingleHeadConstructor, but under FormBeforeField and with PairConsClosure
	/// as its ResTo method.
	/// </summary>
	[System.Serializable]
	public class HeadSegmentConstructor2 : TypeConstructor
	{
		public static Flowable DefineHeadSegment( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new HeadSegmentConstructor2( env, globals ) );
		}
		public override void execbody( Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.ResTo, new PairConsClosure( 0, env, globals ) );
			}
		}
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(Compound.nil != exp)
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.InputMark, exp.car  ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentTail( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.CondCode, new SegmentAtom(exp, Compound.nil)));
		}
		public HeadSegmentConstructor2( Environment e, Globals g) : base( SymbolCatalog.FormBeforeField )
		{
			this.env = e; this.globals = g;
			this.type = SymbolCatalog.REventDeclaration;
			e.defineVariable(SymbolCatalog.REventDeclaration, this);
		}
	}
	/// <summary>
	/// The ResTo closure of SingleHeadConstructor; combines bindings visible in its environment
	/// with the argument list given to the method.
	/// </summary>
	[System.Serializable]
	public class SegmentAppendClosure2 : ClosureAtom
	{
		/// <summary>
		/// Continuation entry used by flatmap from apply: label 0 takes one frame, adjoins it to
		/// the closure environment and runs the result call with the Globals passed in state[0];
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			result = null;
			switch (label)
			{
				#region Closure Cases
				case 0 : 
				{
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, shared by every closure here, and is read
					// back at once on the next line.
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					return  ApplyCrossAppend(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				#endregion
			}
			return result;
		}
		/// <summary>
		/// Looks up FormOnKeyResult and applies it to a list headed by InputMark's value, then
		/// CondCode's value, with Object's value appended onto nil; InputMark and CondCode must be
		/// visible in env, while Object comes from the frame Run binds.
		/// </summary>
		public Flowable ApplyCrossAppend( Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.FormOnKeyResult)).apply((env.lookupVariable(SymbolCatalog.InputMark)).crossCons( (env.lookupVariable(SymbolCatalog.CondCode)).crossCons( (env.lookupVariable(SymbolCatalog.Object)).crossAppend( Compound.nil ) ) ), null,globals);
		}
		/// <summary>
		/// Binds the arguments as Object, then chooses by exp: any value other than CallxOperator
		/// makes a direct call on the first frame, while CallxOperator returns a stream mapped
		/// through call.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp,Globals globals )
		{
			Flowable result = null;
			Flowable frm = null;
			switch (this.closureid)
			{
				
				#region Closure Cases
				case 0 : 
				{
					// frm is the frame from Run; only a result other than the empty stream carries
					// bindings to adjoin.
					if(false == ((frm = Run(args,env,globals)) == KStream.theEmptyStream))
					{
						if(false == (exp == SymbolCatalog.CallxOperator))
						{
							result = ApplyCrossAppend( env.adjoin((Frame)frm.getHead()),globals );
						}
						else
						{
							// flatmap handles each frame of the stream separately, handing this
							// closure, label 0 and the globals to call so the work resumes per
							// frame.
							return (frm).flatmap( new GenericInternalFunction(this,0,new object[] { globals }) );
						}
					}
					// With no frame, CallxOperator gives the empty stream, a symbol exp is
					// returned unchanged, and anything else raises OutOfTheLanguageException.
					if(frm ==  KStream.theEmptyStream)
					{
						if( exp == SymbolCatalog.CallxOperator )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							if(exp is SymbolAtom )
							{
								return exp;
							}
						}
						throw new OutOfTheLanguageException(exp);
					}
					break;
				}
			}
				#endregion
			// Holds the direct call's value after the non-CallxOperator path, or null when
			// closureid is not 0.
			return result;
		}
		/// <summary>
		/// The constructor keeps only the id and the environment, so passing null for globals drops
		/// nothing.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new SegmentAppendClosure2(this.closureid, env, null);
		}
		/// <summary>
		/// Binds Object in a fresh frame so all arguments are kept as one segment; for args (x y),
		/// Object becomes a segment of (x y).
		/// </summary>
		public Flowable Run( Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Chooses the case in apply; only 0 is handled, and any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		public SegmentAppendClosure2(int cid,  Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
	}
	/// <summary>
	/// Works like SegmentAppendClosure2, but reads Code instead of CondCode and applies
	/// FormAfterInputResult.
	/// </summary>
	[System.Serializable]
	public class TailCrossClosure : ClosureAtom
	{
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			result = null;
			switch (label)
			{
				#region Closure Cases
				case 0 : 
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					return  ApplyTailCross(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				#endregion
			}
			return result;
		}
		/// <summary>
		/// Code is the binding a two-element match makes, such as PairPatternConstructor's.
		/// </summary>
		public Flowable ApplyTailCross( Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.FormAfterInputResult)).apply((env.lookupVariable(SymbolCatalog.InputMark)).crossCons( (env.lookupVariable(SymbolCatalog.Code)).crossCons( (env.lookupVariable(SymbolCatalog.Object)).crossAppend( Compound.nil ) ) ), null,globals);
		}
		public override Flowable apply( Compound args, Flowable exp,Globals globals )
		{
			Flowable result = null;
			Flowable frm = null;
			switch (this.closureid)
			{
				
				#region Closure Cases
				case 0 : 
				{
					if(false == ((frm = Run(args,env,globals)) == KStream.theEmptyStream))
					{
						if(false == (exp == SymbolCatalog.CallxOperator))
						{
							result = ApplyTailCross( env.adjoin((Frame)frm.getHead()),globals );
						}
						else
						{
							return (frm).flatmap( new GenericInternalFunction(this,0,new object[] { globals }) );
						}
					}
					if(frm ==  KStream.theEmptyStream)
					{
						if( exp == SymbolCatalog.CallxOperator )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							if(exp is SymbolAtom )
							{
								return exp;
							}
						}
						throw new OutOfTheLanguageException(exp);
					}
					break;
				}
			}
				#endregion
			return result;
		}
		public override ClosureAtom getcopy( Environment env )
		{
			return new TailCrossClosure(this.closureid, env, null);
		}
		public Flowable Run( Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, new SegmentAtom(exp, Compound.nil)));
		}
		public int closureid = 0;
		public TailCrossClosure(int cid,  Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
	}
	/// <summary>
	/// ResTo closure of PairPatternConstructor; same flow as the others, applying
	/// FormBeforeInputResult to InputMark, Code and Object.
	/// </summary>
	[System.Serializable]
	public class PairAppendClosure : ClosureAtom
	{
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			result = null;
			switch (label)
			{
				#region Closure Cases
				case 0 : 
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					return  ApplyPairCrossAppend(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				#endregion
			}
			return result;
		}
		public Flowable ApplyPairCrossAppend( Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.FormBeforeInputResult)).apply((env.lookupVariable(SymbolCatalog.InputMark)).crossCons( (env.lookupVariable(SymbolCatalog.Code)).crossCons( (env.lookupVariable(SymbolCatalog.Object)).crossAppend( Compound.nil ) ) ), null,globals);
		}
		public override Flowable apply( Compound args, Flowable exp,Globals globals )
		{
			Flowable result = null;
			Flowable frm = null;
			switch (this.closureid)
			{
				
				#region Closure Cases
				case 0 : 
				{
					if(false == ((frm = Run(args,env,globals)) == KStream.theEmptyStream))
					{
						if(false == (exp == SymbolCatalog.CallxOperator))
						{
							result = ApplyPairCrossAppend( env.adjoin((Frame)frm.getHead()),globals );
						}
						else
						{
							return (frm).flatmap( new GenericInternalFunction(this,0,new object[] { globals }) );
						}
					}
					if(frm ==  KStream.theEmptyStream)
					{
						if( exp == SymbolCatalog.CallxOperator )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							if(exp is SymbolAtom )
							{
								return exp;
							}
						}
						throw new OutOfTheLanguageException(exp);
					}
					break;
				}
			}
				#endregion
			return result;
		}
		public override ClosureAtom getcopy( Environment env )
		{
			return new PairAppendClosure(this.closureid, env, null);
		}
		public Flowable Run( Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, new SegmentAtom(exp, Compound.nil)));
		}
		public int closureid = 0;
		public PairAppendClosure(int cid,  Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
	}
	/// <summary>
	/// Accepts only two-element inputs, binding the first as InputMark and the second as Code.
	/// </summary>
	[System.Serializable]
	public class PairPatternConstructor : TypeConstructor
	{
		public static Flowable DefinePair( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new PairPatternConstructor( env, globals ) );
		}
		public override void execbody( Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.ResTo, new PairAppendClosure( 0, env, globals ) );
			}
		}
		/// <summary>
		/// For (k v), returns a frame with InputMark k and Code v; (k) or (k v w) gives the empty
		/// stream, so length alone decides the match.
		/// </summary>
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			// Length is checked first, so the two car reads below never run past the end of the
			// list.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.InputMark, exp.car  ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Code, exp.car  ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Registered under FormBeforeInput and, like the other constructors, also under
		/// REventDeclaration in e.
		/// </summary>
		public PairPatternConstructor( Environment e, Globals g) : base( SymbolCatalog.FormBeforeInput )
		{
			this.env = e; this.globals = g;
			this.type = SymbolCatalog.REventDeclaration;
			e.defineVariable(SymbolCatalog.REventDeclaration, this);
		}
	}
	/// <summary>
	/// ResTo closure of HeadSegmentConstructor2; it applies FormBeforeFieldResult to InputMark,
	/// CondCode and Object.
	/// </summary>
	[System.Serializable]
	public class PairConsClosure : ClosureAtom
	{
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result;
			result = null;
			switch (label)
			{
				#region Closure Cases
				case 0 : 
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					return  ApplyPairCons(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				#endregion
			}
			return result;
		}
		/// <summary>
		/// CondCode here is the tail segment that a HeadSegmentConstructor2 match binds.
		/// </summary>
		public Flowable ApplyPairCons( Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.FormBeforeFieldResult)).apply((env.lookupVariable(SymbolCatalog.InputMark)).crossCons( (env.lookupVariable(SymbolCatalog.CondCode)).crossCons( (env.lookupVariable(SymbolCatalog.Object)).crossAppend( Compound.nil ) ) ), null,globals);
		}
		public override Flowable apply( Compound args, Flowable exp,Globals globals )
		{
			Flowable result = null;
			Flowable frm = null;
			switch (this.closureid)
			{
				
				#region Closure Cases
				case 0 : 
				{
					if(false == ((frm = Run(args,env,globals)) == KStream.theEmptyStream))
					{
						if(false == (exp == SymbolCatalog.CallxOperator))
						{
							result = ApplyPairCons( env.adjoin((Frame)frm.getHead()),globals );
						}
						else
						{
							// Same per-frame path as in the other closures; call with label 0 ends
							// in ApplyPairCons.
							return (frm).flatmap( new GenericInternalFunction(this,0,new object[] { globals }) );
						}
					}
					if(frm ==  KStream.theEmptyStream)
					{
						if( exp == SymbolCatalog.CallxOperator )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							if(exp is SymbolAtom )
							{
								return exp;
							}
						}
						throw new OutOfTheLanguageException(exp);
					}
					break;
				}
			}
				#endregion
			return result;
		}
		public override ClosureAtom getcopy( Environment env )
		{
			return new PairConsClosure(this.closureid, env, null);
		}
		public Flowable Run( Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, new SegmentAtom(exp, Compound.nil)));
		}
		public int closureid = 0;
		public PairConsClosure(int cid,  Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}
	}
	#endregion 
}
