/*
 * Defines pattern-matching property declarations for the Kablok runtime: four TypeConstructor
 * subclasses and three ClosureAtom subclasses. Each constructor's match checks an argument list
 * and returns either a binding Frame or KStream.theEmptyStream. CrossHeadConstructor binds Colname
 * to the first argument and Positions to the rest, while the other three accept exactly one
 * argument, of type RString or RBool. Each closure's apply binds its whole argument list to
 * Object, adjoins that frame to its environment, and passes the value bound by its paired
 * constructor plus the Object elements to an arrow function looked up by symbol. Under
 * CallxOperator the frames go through flatmap back into call, which shares the adjoined
 * environment through the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Type constructor for FormGridColPositions declarations; unlike the others here, it accepts
    /// one or more arguments and keeps all but the first as a segment.
    /// </summary>
    [Serializable]
	public class CrossHeadConstructor: TypeConstructor {
		
		/// <summary>
		/// Creates the constructor, which already defines RPropDeclaration in env, then binds it in
		/// env to functor and returns what defineVariable yields.
		/// </summary>
		public static Flowable DefineCrossHead(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.defineVariable(functor, new CrossHeadConstructor(env, globals));
		}

		/// <summary>
		/// Defines the ResTo method only while env is not yet initialized, so a run against an
		/// initialized env skips it.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(FormSymbols.ResTo, new TripleAppendClosure( 0,env, globals));
			}
		}

		/// <summary>
		/// Matches any non-empty list: (c p1 p2) binds Colname to c and Positions to the segment p1
		/// p2; (c) gives an empty Positions segment; an empty list yields the empty stream, meaning
		/// no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(FormSymbols.Colname, exp.car));
				// Step past the head so BindRemainder sees only the trailing arguments.
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp,exp, frame, env, globals);
		}
		
		/// <summary>
		/// Binds Positions to a SegmentAtom covering exp up to Compound.nil and returns the
		/// extended frame itself as the Flowable match result.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

               cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Positions,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 

		 return cframe;
	     }
        /// <summary>
        /// Stores env and globals in the inherited fields, sets the type to RPropDeclaration and
        /// defines that symbol in e as this instance, so constructing one changes e.
        /// </summary>
        public CrossHeadConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(FormSymbols.FormGridColPositions) {
            env=e;globals=g;type=FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration,this);
        }
    }
    /// <summary>
    /// Closure that CrossOperandConstructor registers as ResTo; it passes the Name value and its
    /// argument list to the FormNameArrow function.
    /// </summary>
    [Serializable]
	public class CrossOperandClosure:ClosureAtom {
 #region isoClosure
		
 /// <summary>
 /// Selects the branch in apply; only 0 is handled, and any other value makes apply return null.
 /// </summary>
 public int closureid=0;
       /// <summary>
       /// The globals argument is not stored; apply and call receive Globals as parameters instead.
       /// </summary>
       public CrossOperandClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) 
       {
       closureid = cid; 
       }
		

 #endregion
        
        /// <summary>
        /// Binds every argument list, the empty one included, to Object in a fresh frame.
        /// </summary>
        public Flowable StartMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
		
		Frame frame = PairFrame.nil;
		
		 return BindSegment(exp,exp, frame, env, globals);
	}
 		
               public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

               cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 

		 return cframe;
	     }
 /// <summary>
 /// Looks up Name, the symbol CrossOperandConstructor.match binds, and Object in env, joins them
 /// with crossCons and crossAppend, and applies FormNameArrow to the result with a null expression.
 /// Callers pass env adjoined with the match frame so that Object is visible here.
 /// </summary>
 public Flowable ApplyCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
               return 
              env.lookupVariable(FormSymbols.FormNameArrow).apply(env.lookupVariable(FormSymbols.Name).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)),null,globals);
             }

 /// <summary>
 /// Continuation for the flatmap in apply: label 0 adjoins the frame at the head of arg to the
 /// closure environment and runs ApplyCross with state[0] as Globals; any other label returns null.
 /// </summary>
 public override Flowable call (int label, object[] state, Sexp arg)
       {
       Flowable result=null;
       switch (label)
        {
         case 0:

 // The adjoined environment passes through the static InternalFunction.addjoinresult, shared with
 // every closure that writes it, and is read back on the next line.
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 result=ApplyCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); 
	       break;		 }
	       return result;
      } //end of call




    /// <summary>
    /// With closureid 0 the match decides the path: when exp is not CallxOperator, the arrow is
    /// applied to the first frame only; under CallxOperator every frame is mapped through call; an
    /// empty match gives the empty stream under CallxOperator, returns a SymbolAtom exp unchanged,
    /// or throws OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result=null;
		Flowable ms=null;
		switch (closureid)
		{
		 case 0:
  				ms=StartMatch(args,env, globals);

	 
 if (!(ms==KStream.theEmptyStream))
{
                if (!(exp==FormSymbols.CallxOperator))
{
                  Flowable ms2=null;
  
                  // Only the head frame of ms is used here; later frames in the stream are not
                  // visited on this path.
                  ms2=ApplyCross(env.adjoin((Frame)ms.getHead()),globals);
                  return ms2;
                }else{
              Flowable minnfirst=ms;


              CrossOperandClosure copyclosure=this;




              int statenum=0;


              object[] states={globals};
              // Label 0 and the one-element state array line up with what call reads: case 0 and
              // state[0] cast to Globals.
              GenericInternalFunction gii=new GenericInternalFunction(copyclosure,statenum,states);
              result= minnfirst.flatmap(gii);
            }
          }
		 break;
		}
 // Reached only for an empty match; when closureid is not 0, ms stays null and this block is
 // skipped.
 if (ms==KStream.theEmptyStream){
               if (exp==FormSymbols.CallxOperator)
{
                  result=KStream.theEmptyStream;
 }else 

{
                  // A symbol expression comes back as the result; any other expression is rejected
                  // as outside the language.
                  bool acceptmatch=(exp is SymbolAtom);
                  if (acceptmatch)
                    result=exp;
                 else throw new OutOfTheLanguageException(exp);
                }
 }            
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but binds to the given env; globals is passed as null, which
        /// the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CrossOperandClosure( closureid  ,env,null);
        }
    }

    /// <summary>
    /// Type constructor for FormName declarations; its match binds a single RString argument to
    /// Name, which CrossOperandClosure.ApplyCross later looks up.
    /// </summary>
    [Serializable]
	public class CrossOperandConstructor:TypeConstructor {
		
		public static Flowable DefineCrossOperand(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.defineVariable(functor, new CrossOperandConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(FormSymbols.ResTo, new CrossOperandClosure( 0,env, globals));
			}
		}

		/// <summary>
		/// (s) with s of type RString gives a frame binding Name to s; (), (s t) or a single
		/// non-string argument give the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// True only for a one-element list, non-nil with a nil tail. The first else below
			// pairs with the type test, the second with this length test.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 

               if (AMHelper.isType(FormSymbols.RString, exp.car,env,globals)) {
               frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Name,exp.car)); 
            }else{

               return KStream.theEmptyStream;
             } else {
			 return KStream.theEmptyStream;
		  }
		return frame;
		}
		/// <summary>
		/// Same setup as CrossHeadConstructor, with FormName as the base symbol.
		/// </summary>
		public CrossOperandConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(FormSymbols.FormName) {
			env=e;globals=g;type=FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration,this);
       }
    }
    /// <summary>
    /// Counterpart of CrossOperandClosure for FormFldWordwrap: same control flow, but ApplyCross
    /// uses FormFldWordwrapArrow and the Wordwarp binding.
    /// </summary>
    [Serializable]
	public class CrossTailClosure:ClosureAtom {
 #region isoClosure
		
 /// <summary>
 /// Only 0 selects a branch in apply; other values make it return null.
 /// </summary>
 public int closureid=0;
       public CrossTailClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) 
       {
       closureid = cid; 
       }
		

 #endregion
        
        public Flowable StartMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
		
		Frame frame = PairFrame.nil;
		
		 return BindSegment(exp,exp, frame, env, globals);
	}
 		
               public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

               cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 

		 return cframe;
	     }
 /// <summary>
 /// Applies FormFldWordwrapArrow to Wordwarp joined with the Object segment; env must expose
 /// Object, so callers adjoin the match frame first.
 /// </summary>
 public Flowable ApplyCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
               return 
              env.lookupVariable(FormSymbols.FormFldWordwrapArrow).apply(env.lookupVariable(FormSymbols.Wordwarp).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)),null,globals);
             }

 public override Flowable call (int label, object[] state, Sexp arg)
       {
       Flowable result=null;
       switch (label)
        {
         case 0:

 // Writes the static InternalFunction.addjoinresult shared with the other closures, then reads it
 // straight back.
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 result=ApplyCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); 
	       break;		 }
	       return result;
      } //end of call




    /// <summary>
    /// Same dispatch as CrossOperandClosure.apply: first frame only for a direct call, every frame
    /// under CallxOperator, and on an empty match the empty stream, the SymbolAtom exp, or
    /// OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result=null;
		Flowable ms=null;
		switch (closureid)
		{
		 case 0:
  				ms=StartMatch(args,env, globals);

	 
 if (!(ms==KStream.theEmptyStream))
{
                if (!(exp==FormSymbols.CallxOperator))
{
                  Flowable ms2=null;
  
                  ms2=ApplyCross(env.adjoin((Frame)ms.getHead()),globals);
                  return ms2;
                }else{
              Flowable minnfirst=ms;


              CrossTailClosure copyclosure=this;




              int statenum=0;


              object[] states={globals};
              // Label 0 and the state array match what call expects.
              GenericInternalFunction gii=new GenericInternalFunction(copyclosure,statenum,states);
              result= minnfirst.flatmap(gii);
            }
          }
		 break;
		}
 if (ms==KStream.theEmptyStream){
               if (exp==FormSymbols.CallxOperator)
{
                  result=KStream.theEmptyStream;
 }else 

{
                  bool acceptmatch=(exp is SymbolAtom);
                  if (acceptmatch)
                    result=exp;
                 else throw new OutOfTheLanguageException(exp);
                }
 }            
            return result;
        }
        /// <summary>
        /// Keeps closureid; globals is passed as null.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CrossTailClosure( closureid  ,env,null);
        }
    }

    /// <summary>
    /// Type constructor for FormFldWordwrap declarations, binding a single RBool argument to
    /// Wordwarp.
    /// </summary>
    [Serializable]
	public class CrossTailConstructor:TypeConstructor {
		
		public static Flowable DefineCrossTail(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.defineVariable(functor, new CrossTailConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(FormSymbols.ResTo, new CrossTailClosure( 0,env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Accepts only a one-element list: (b) with b an RBool binds Wordwarp to b, while (b
			// c) or a non-RBool b fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 

               if (AMHelper.isType(FormSymbols.RBool, exp.car,env,globals)) {
               frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Wordwarp,exp.car)); 
            }else{

               return KStream.theEmptyStream;
             } else {
			 return KStream.theEmptyStream;
		  }
		return frame;
		}
		/// <summary>
		/// Construction also defines RPropDeclaration in e as this instance.
		/// </summary>
		public CrossTailConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(FormSymbols.FormFldWordwrap) {
			env=e;globals=g;type=FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration,this);
       }
    }
    /// <summary>
    /// Counterpart of CrossOperandClosure for FormFldVisible: ApplyCross uses FormFldVisibleArrow
    /// and the Visible binding.
    /// </summary>
    [Serializable]
	public class CrossSuffixClosure:ClosureAtom {
 #region isoClosure
		
 public int closureid=0;
       public CrossSuffixClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) 
       {
       closureid = cid; 
       }
		

 #endregion
        
        public Flowable StartMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
		
		Frame frame = PairFrame.nil;
		
		 return BindSegment(exp,exp, frame, env, globals);
	}
 		
               public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

               cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 

		 return cframe;
	     }
 /// <summary>
 /// Builds the argument list from Visible followed by the Object elements and applies
 /// FormFldVisibleArrow with a null expression.
 /// </summary>
 public Flowable ApplyCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
               return 
              env.lookupVariable(FormSymbols.FormFldVisibleArrow).apply(env.lookupVariable(FormSymbols.Visible).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)),null,globals);
             }

 public override Flowable call (int label, object[] state, Sexp arg)
       {
       Flowable result=null;
       switch (label)
        {
         case 0:

 // Shares the adjoined environment through the static InternalFunction.addjoinresult.
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 result=ApplyCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); 
	       break;		 }
	       return result;
      } //end of call




    /// <summary>
    /// Control flow matches CrossOperandClosure.apply; only the arrow and the looked-up symbol
    /// differ.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result=null;
		Flowable ms=null;
		switch (closureid)
		{
		 case 0:
  				ms=StartMatch(args,env, globals);

	 
 if (!(ms==KStream.theEmptyStream))
{
                if (!(exp==FormSymbols.CallxOperator))
{
                  Flowable ms2=null;
  
                  ms2=ApplyCross(env.adjoin((Frame)ms.getHead()),globals);
                  return ms2;
                }else{
              Flowable minnfirst=ms;


              CrossSuffixClosure copyclosure=this;




              int statenum=0;


              object[] states={globals};
              GenericInternalFunction gii=new GenericInternalFunction(copyclosure,statenum,states);
              result= minnfirst.flatmap(gii);
            }
          }
		 break;
		}
 // An empty match under CallxOperator yields the empty stream; otherwise only a SymbolAtom exp is
 // returned, and anything else throws.
 if (ms==KStream.theEmptyStream){
               if (exp==FormSymbols.CallxOperator)
{
                  result=KStream.theEmptyStream;
 }else 

{
                  bool acceptmatch=(exp is SymbolAtom);
                  if (acceptmatch)
                    result=exp;
                 else throw new OutOfTheLanguageException(exp);
                }
 }            
            return result;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new env.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CrossSuffixClosure( closureid  ,env,null);
        }
    }

    /// <summary>
    /// Type constructor for FormFldVisible declarations, binding a single RBool argument to
    /// Visible.
    /// </summary>
    [Serializable]
	public class CrossSuffixConstructor:TypeConstructor {
		
		public static Flowable DefineCrossSuffix(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.defineVariable(functor, new CrossSuffixConstructor(env, globals));
		}

		/// <summary>
		/// ResTo gets a CrossSuffixClosure only while env is uninitialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(FormSymbols.ResTo, new CrossSuffixClosure( 0,env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Only one-element lists pass; the element must then be an RBool, or the match is the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 

               if (AMHelper.isType(FormSymbols.RBool, exp.car,env,globals)) {
               frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Visible,exp.car)); 
            }else{

               return KStream.theEmptyStream;
             } else {
			 return KStream.theEmptyStream;
		  }
		return frame;
		}
		/// <summary>
		/// Sets env, globals and the RPropDeclaration type, and defines RPropDeclaration in e as
		/// this constructor.
		/// </summary>
		public CrossSuffixConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(FormSymbols.FormFldVisible) {
			env=e;globals=g;type=FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration,this);
       }
    }
}
