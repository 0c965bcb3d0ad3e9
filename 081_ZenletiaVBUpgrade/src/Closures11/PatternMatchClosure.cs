/*
 * Matches a single argument expression against parameter-list patterns and rewrites it into a
 * funcall form built from rewrite helpers looked up in the environment. The closureid picks the
 * variant: 1 tries a five-slot parameter list and builds a call headed by
 * VisualBasicAliasTable.PvCompound, and 0 tries a six-slot list and builds a call headed by
 * VisualBasicAliasTable.PpmtCompound. Matching runs through a chain of Match/Bind methods that
 * return a frame of bindings, or KStream.theEmptyStream on failure. Deferred alternatives are
 * wrapped in GenericPromise or GenericInternalFunction objects, which call back into call with a
 * numeric label and a captured state array. The expand step adjoins the first matching frame to
 * the environment before any binding is looked up.
 */
namespace Zenletia.VBUpgrade.Closures11 {
   /// <summary>
   /// Closure atom whose behaviour is fixed entirely by closureid; the globals passed to the
   /// constructor are not stored, so a copy needs only the id and an environment.
   /// </summary>
   [global::System.Serializable]
   public class PatternMatchClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      /// <summary>
      /// Continuation dispatcher used by the GenericPromise and GenericInternalFunction objects
      /// created below. Each label number is tied to the exact order in which its creator packed
      /// the state array, so a new continuation needs a new label here plus matching casts. Labels
      /// 4, 3, 1 and 0 are flatmap continuations: they receive the frame produced upstream as arg.
      /// Labels 5 and 2 are promises: they ignore arg and read their frame from state[1].
      /// </summary>
      public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (
         int label ,
         object[ ] state ,
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
         // A label outside 0–5 matches no case, so resp stays null and null is returned.
         global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable resp = null;
         switch ( label ) {
            // Packed by InterleaveEntryMatches as [exp, compform, env, globals]. This is the
            // deferred alternative that looks for a CallType form holding a five-slot parameter
            // list.
            case 5 :
               resp = MatchSequenceEntry((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               break;
            // Packed by MatchSequenceTail as [remaining elements, env, globals]. The frame from
            // the five-slot match arrives as arg.
            case 4 :
               resp = MatchRepeatedEntries((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
            // Packed by MatchRepeatedTail as [remaining elements, iseg, env, globals] when an
            // element step yields a stream that is not a singleton. It resumes the same loop for
            // each frame in that stream.
            case 3 :
               resp = MatchRepeatedTail((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               break;
            // Packed by InterleaveSegmentMatches as [exp, compform, env, globals]. This is the
            // deferred alternative that looks for a CallType form holding a six-slot parameter
            // list.
            case 2 :
               resp = MatchRepeatedForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               break;
            // Packed by MatchRepeatedFormTail as [remaining elements, env, globals]. The frame
            // from the six-slot match arrives as arg.
            case 1 :
               resp = MatchRepeatedSegments((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
            // Packed by MatchRepeatedSegmentsTail as [remaining elements, iseg, env, globals]. It
            // resumes the six-slot variant's element loop for each frame of a non-singleton
            // stream.
            case 0 :
               resp = MatchRepeatedSegmentsTail((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               break;
         }
         return resp;
      }
      /// <summary>
      /// Selects the rewrite performed by apply: 1 for the five-slot PvCompound variant, 0 for the
      /// six-slot PpmtCompound variant. Any other value makes apply return null.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// Passes env to the base ClosureAtom, which apply later reads as env.
      /// </summary>
      public PatternMatchClosure (
         int cid ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env ) {
         closureid = cid;
      }
      /// <summary>
      /// Entry point: args must be a one-element list. The matched element is bound under
      /// KeywordSymbols.Expression, then the chosen expand method runs in env extended by that
      /// frame. On a failed match, exp decides the outcome instead of args.
      /// </summary>
      public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,
         global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable resp = null;
         
         global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
         // Both cases first run a match that yields a frame or theEmptyStream. Only on success do
         // they run the expand that builds the rewritten form.
         switch ( closureid) {
            case 1 :
               res = MatchSingleBinding (args ,env ,globals );
               // The match result is compared by reference with the shared empty-stream instance.
               // Any other value counts as success, and its head is taken as the frame.
               if ( res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                  // The bindings are adjoined to the closure's own environment, not a fresh one,
                  // so the rewrite helpers looked up later (FuncallKeyword, ForceType and so on)
                  // must be reachable from env.
                  resp = ExpandSingleBinding (env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()) ,globals );
               }
               break;
            case 0 :
               res = MatchSingleElement (args ,env ,globals );
               if ( res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                  resp = ExpandSingleElement (env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()) ,globals );
               }
               break;
         }
         // Failure handling runs only when the match itself failed. A successful match whose
         // expand found no parameter-list shape still returns Compound.nil from the expand method.
         if ( res == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            // Reference comparison with the CallXOperator keyword: in that case the failure is
            // reported as an empty stream rather than an exception.
            if ( exp == KeywordSymbols.CallXOperator ) {
               resp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if ( exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
               resp = exp;
            } else {
               // Any other exp means no rewrite applies and the caller did not accept a symbol
               // fallback, so evaluation stops with OutOfTheLanguageException carrying exp.
               throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
            }
         }
         return resp;
      }
      /// <summary>
      /// Rebinds the same variant to another environment. Globals are not kept by this class, so
      /// null is passed.
      /// </summary>
      public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) {
         return new PatternMatchClosure (closureid ,env ,null );
     }
      /// <summary>
      /// Accepts only a list of exactly one element. For example, (x) yields a frame binding
      /// Expression to x, while () or (x y) yields theEmptyStream. The frame starts from
      /// PairFrame.nil, so it holds just this one binding.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // The nil test comes first so that cdr is never read on the empty list.
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            currentFrame = currentFrame.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Expression , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            return currentFrame;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Expansion for closureid 1; forwards to the body unchanged.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleBinding (
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return ExpandSingleBindingBody (env,globals );
      }
      /// <summary>
      /// Rewrites the bound expression in one of two ways, tried in order. First, a parameter list
      /// of exactly five slots (bare, or inside a CallType form) is turned into a call whose five
      /// arguments are each converted. Second, any parameter list is turned into a call over its
      /// whole argument segment. Anything else yields Compound.nil.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleBindingBody (
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		// The expression bound by MatchSingleBinding is read back as the head of its binding's
   		// value.
   		global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp incnp = env.lookupVariable ( KeywordSymbols.Expression ).getHead();
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
         // The exact five-slot match must be tried before MatchSegmentForm. That method accepts a
         // ParamListType form of any length, so swapping the order would make this branch
         // unreachable. Only the first frame of the interleaved stream is used.
         if ( ( op = InterleaveEntryMatches (incnp ,cframe ,env ,globals ) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            env = env.adjoin ( (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)op.getHead() );
   			// FuncallKeyword and IdKeyword are read from env after the adjoin. The matched slots
   			// (Rate, Nper, Pmt, Fv, Due) and these helper names are all resolved through the same
   			// extended environment.
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable preconstForm = env.lookupVariable ( KeywordSymbols.FuncallKeyword );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastCNPForm = env.lookupVariable ( KeywordSymbols.IdKeyword );
   			// The head compound is created on first use and stored in
   			// VisualBasicAliasTable.PvCompound. Later expansions, including those from other
   			// instances, reuse that one object instead of building a new one-element compound each
   			// time.
   			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pvCall = VisualBasicAliasTable.PvCompound;
            if ( pvCall == null ) {
               pvCall = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPvFunctionName , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
               VisualBasicAliasTable.PvCompound = pvCall;
            }
   			// Builds funcall(id(PvCompound), args) with crossCons chains ending in Compound.nil.
   			// The argument list is, in order: ForceType(DoubleType(), Rate),
   			// ForceType(DoubleType(), Nper), ForceType(DoubleType(), Pmt), ForceType(DoubleType(),
   			// Fv), ConvertDueToDueDate(Due). Each helper is applied with a null second argument
   			// and the shared globals.
   			return preconstForm.apply ( lastCNPForm.apply ( pvCall , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Rate ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Nper ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Pmt ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Fv ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ConvertDueToDueDate ).apply ( env.lookupVariable ( KeywordSymbols.Due ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ) ) , null , globals );
   		} else if ( ( op = MatchSegmentForm (incnp ,cframe ,env ,globals ) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            // Reached when the five-slot match fails but the expression is still a ParamListType
            // form. The frame binds Args to a segment over all of its arguments, whatever their
            // number.
            env = env.adjoin ( (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)op.getHead() );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable preconstForm = env.lookupVariable ( KeywordSymbols.FuncallKeyword );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastCNPForm = env.lookupVariable ( KeywordSymbols.IdKeyword );
   			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pvCall = VisualBasicAliasTable.PvCompound;
            if ( pvCall == null ) {
               pvCall = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPvFunctionName , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
               VisualBasicAliasTable.PvCompound = pvCall;
            }
   			// The call head is built the same way as in the five-slot branch, but the arguments
   			// come from ToRes applied to the Args segment. That value is joined with crossAppend
   			// rather than crossCons, so it supplies the argument list itself rather than one
   			// element of it.
   			return preconstForm.apply ( lastCNPForm.apply ( pvCall , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ToRes ).apply ( env.lookupVariable ( KeywordSymbols.Args ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossAppend ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals );
   		} else {
            // Neither shape matched: the rewrite yields Compound.nil, which apply returns as its
            // result.
            op = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   	 		return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   		}
      }
      /// <summary>
      /// Fallback matcher for the five-slot variant. wfeFunctorCheckExpression returns null unless
      /// exp is headed by ParamListType; otherwise its result is treated as a Compound whose cdr is
      /// the argument list.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return BindSegmentEntries ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Starts segment binding with the argument list serving as both the remaining list and the
      /// segment start.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntries (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return AddSegmentBinding (exp ,exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Binds Args to a SegmentAtom over exp, with Compound.nil as its second argument, and
      /// returns the extended frame as the match result. There is no length check, so an empty
      /// argument list also matches.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // The assignment to cframe only changes this method's parameter; the caller's frame is
         // not affected.
         return cframe = cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Args , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
      }
      /// <summary>
      /// Produces a stream of candidate frames for the five-slot shape. The first alternative is
      /// exp as a bare parameter list of exactly five arguments. The second is exp as a CallType
      /// form containing such a list, supplied lazily through a GenericPromise that calls back into
      /// call with label 5.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEntryMatches (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame compform = cframe;
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fori = null;
   		// Computed eagerly; it yields theEmptyStream when exp is not a five-argument ParamListType
   		// form.
   		fori = MatchFiveElementList (exp ,cframe ,env ,globals );
         // The promise captures compform, which is the incoming frame before any binding. The
         // deferred alternative therefore starts from the same empty frame as the first.
         return fori.interleave ( new global::Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 5 , exp, compform, env, globals ) );
      }
      /// <summary>
      /// Target of label 5; forwards to MatchSequenceForm with the captured arguments.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEntry (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return MatchSequenceForm (exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Requires a CallType-headed form and passes its argument list on. For example, (CallType f
      /// (ParamListType a b c d e) x) passes (f (ParamListType a b c d e) x) to MatchSequenceTail.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // exp is overwritten with the checker's result, so the cast and cdr below apply to what
         // the checker returned.
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType )) != null ) {
            return MatchSequenceTail ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Skips the first argument of the CallType form. It then requires the second argument to be
      /// a five-slot parameter list, and hands whatever follows to label 4. Fewer than two
      /// arguments yields theEmptyStream.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // The first element is passed over without being checked or bound.
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            exp = exp.cdr;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
         // After the skip, a missing second element means there is nothing to match the parameter
         // list against.
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            // For each frame from the five-slot match, flatmap calls label 4 with that frame and
            // the elements after the parameter list. Continuing the example, Rate..Due bind to
            // a..e and the leftover list is (x).
            return MatchFiveElementForm (exp.car ,cframe ,env ,globals ).flatmap (new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 4 , exp.cdr, env, globals )) ;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Target of label 4: walks the elements left after the parameter list, starting with the
      /// whole list as both position and segment start.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedEntries (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return MatchRepeatedTail (exp ,exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Consumes the remaining elements one at a time. Each step is ReturnCurrentFrame, which
      /// passes the frame through unchanged, so any number of trailing elements is accepted. For
      /// example, (x y) takes two steps and ends at nil.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedTail (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe = cframe;
         // Each step reads one element through ReturnCurrentFrame. The loop stops early only if
         // that step yields theEmptyStream, and CheckEndOfList then rejects the unconsumed rest.
         while ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            // exp is advanced only after a successful step, so on failure CheckEndOfList sees the
            // element that failed.
            if ( ( interstream = ReturnCurrentFrame ( exp.car ,ncframe ,env ,globals ))  != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
               exp = exp.cdr;
               // A single-result step is continued in place by taking its head as the next frame.
               // Any other stream is continued once per frame through flatmap, instead of being
               // flattened here.
               if ( interstream.isSingletonStream() ) {
                  ncframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interstream.getHead();
               } else {
                  // The flatmap resumes at label 3 with the already advanced list, so the element
                  // just handled is not revisited.
                  return interstream.flatmap ( new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 3 , exp, iseg, env, globals ) );
               }
            } else {
               // Reached only when a step failed; exp is not nil here, so CheckEndOfList yields
               // theEmptyStream.
               return CheckEndOfList ( exp ,cframe ,env ,globals );
            }
         }
         // The loop ended at nil, so CheckEndOfList succeeds and returns cframe, the frame this
         // call was given, rather than ncframe.
         return CheckEndOfList ( exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Per-element step for the five-slot trailing elements: ignores the element and returns the
      /// frame it was given, so it adds no bindings.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCurrentFrame (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		return cframe;
      }
      /// <summary>
      /// Succeeds, returning cframe, only when the whole list was consumed. Any leftover element
      /// makes the match fail with theEmptyStream.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            return cframe;
         } else{
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Checks that the embedded argument of a CallType form is a ParamListType form, then
      /// requires exactly five arguments through BindFiveElements.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveElementForm (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return BindFiveElements ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Binds five positional arguments by name. For example, (a b c d e) binds Rate=a, Nper=b,
      /// Pmt=c, Fv=d, Due=e. A list of four or six elements yields theEmptyStream with no partial
      /// bindings.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveElements (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // The length is checked before any car is read, so each of the five cdr steps below lands
         // on an element.
         if ( exp.Length() == 5 ) {
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Rate , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Nper , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Pmt , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Fv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Due , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            // The frame returned is the incoming one extended with the five bindings. This is the
            // frame the flatmap continuation receives as arg.
            return cframe;
         } else {
            // Wrong arity is a plain match failure, not an error.
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
         }
      }
      /// <summary>
      /// First alternative of InterleaveEntryMatches: exp itself must be a ParamListType form with
      /// exactly five arguments.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveElementList (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return BindFiveElementList ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Same five positional bindings as BindFiveElements (Rate, Nper, Pmt, Fv, Due), applied to a
      /// bare parameter list rather than one nested in a CallType form.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveElementList (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( exp.Length() == 5 ) {
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Rate , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Nper , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Pmt , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Fv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Due , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            return cframe;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
         }
      }
      /// <summary>
      /// Match step for closureid 0: accepts only a one-element list and binds Expression to its
      /// element in a fresh frame. Otherwise it returns theEmptyStream.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            currentFrame = currentFrame.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Expression , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            return currentFrame;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Expansion for closureid 0; forwards to the body unchanged.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleElement (
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return ExpandSingleElementBody (env,globals );
      }
      /// <summary>
      /// Six-slot counterpart of ExpandSingleBindingBody. It tries an exact six-argument parameter
      /// list (bare, or inside a CallType form) first, then any parameter list as a segment. If
      /// neither matches it returns Compound.nil.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleElementBody (
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		// Reads back the expression that MatchSingleElement bound under Expression.
   		global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp incnp = env.lookupVariable ( KeywordSymbols.Expression ).getHead();
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
         // The six-slot match comes first because MatchSegmentElement accepts parameter lists of
         // any length and would shadow it. Only the head frame is used.
         if ( ( op = InterleaveSegmentMatches (incnp ,cframe ,env ,globals ) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            env = env.adjoin ( (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)op.getHead() );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable preconstForm = env.lookupVariable ( KeywordSymbols.FuncallKeyword );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastCNPForm = env.lookupVariable ( KeywordSymbols.IdKeyword );
   			// Same lazy creation and caching as PvCompound, stored in
   			// VisualBasicAliasTable.PpmtCompound and shared by all instances.
   			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ppmtCall = VisualBasicAliasTable.PpmtCompound;
            if ( ppmtCall == null ) {
               ppmtCall = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPpmtFunctionName , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
               VisualBasicAliasTable.PpmtCompound = ppmtCall;
            }
   			// Builds funcall(id(PpmtCompound), args) with these six arguments in order:
   			// ForceType(DoubleType(), Rate), ForceType(DoubleType(), Per), ForceType(DoubleType(),
   			// Nper), ConvertToDoubleOrZero(Pv), ConvertToDoubleOrZero(Fv),
   			// ConvertDueToDueDate(Due). Pv and Fv go through ConvertToDoubleOrZero instead of
   			// ForceType.
   			return preconstForm.apply ( lastCNPForm.apply ( ppmtCall , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Rate ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Per ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ForceType ).apply ( env.lookupVariable ( KeywordSymbols.DoubleType ).apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.Nper ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ConvertToDoubleOrZero ).apply ( env.lookupVariable ( KeywordSymbols.Pv ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ConvertToDoubleOrZero ).apply ( env.lookupVariable ( KeywordSymbols.Fv ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ConvertDueToDueDate ).apply ( env.lookupVariable ( KeywordSymbols.Due ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ) ) ) , null , globals );
   		} else if ( ( op = MatchSegmentElement (incnp ,cframe ,env ,globals ) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            // Segment fallback for the six-slot variant: the frame binds Args to a segment over
            // every argument of the ParamListType form.
            env = env.adjoin ( (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)op.getHead() );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable preconstForm = env.lookupVariable ( KeywordSymbols.FuncallKeyword );
   			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastCNPForm = env.lookupVariable ( KeywordSymbols.IdKeyword );
   			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ppmtCall = VisualBasicAliasTable.PpmtCompound;
            if ( ppmtCall == null ) {
               ppmtCall = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPpmtFunctionName , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
               VisualBasicAliasTable.PpmtCompound = ppmtCall;
            }
   			// The arguments come from ToRes over the Args segment, joined with crossAppend as in
   			// the five-slot fallback.
   			return preconstForm.apply ( lastCNPForm.apply ( ppmtCall , null , globals ).crossCons ( env.lookupVariable ( KeywordSymbols.ToRes ).apply ( env.lookupVariable ( KeywordSymbols.Args ).crossCons ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossAppend ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals );
   		} else {
            // No parameter-list shape matched, so the expansion result is Compound.nil.
            op = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   	 		return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   		}
      }
      /// <summary>
      /// Fallback matcher for the six-slot variant: requires a ParamListType head and passes the
      /// argument list on without checking its length.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return MatchSegmentElementTail ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Uses the argument list as both the remaining list and the segment start.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElementTail (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return AddSegmentElementBinding (exp ,exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Binds Args to a SegmentAtom over the whole argument list, with Compound.nil as its second
      /// argument, and returns the extended frame.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentElementBinding (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return cframe = cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Args , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
      }
      /// <summary>
      /// Six-slot counterpart of InterleaveEntryMatches. It interleaves a bare six-argument
      /// parameter-list match with a deferred CallType-form match, resumed through label 2.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame compform = cframe;
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fori = null;
   		// Evaluated immediately; it yields theEmptyStream unless exp is a ParamListType form with
   		// exactly six arguments.
   		fori = MatchSixElementList (exp ,cframe ,env ,globals );
         // The promise's state order [exp, compform, env, globals] must match the casts in call's
         // case 2.
         return fori.interleave ( new global::Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 2 , exp, compform, env, globals ) );
      }
      /// <summary>
      /// Target of label 2; forwards to MatchRepeatedFormBody.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedForm (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return MatchRepeatedFormBody (exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Requires a CallType-headed form and passes its argument list to MatchRepeatedFormTail.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedFormBody (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // A non-CallType expression ends this alternative with theEmptyStream.
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType )) != null ) {
            return MatchRepeatedFormTail ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Skips the CallType form's first argument, matches its second against a six-slot parameter
      /// list, and hands the rest to label 1. For example, (f (ParamListType a b c d e g) x) binds
      /// the six slots and leaves (x).
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedFormTail (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // The skipped first element is neither checked nor bound; an empty list fails here.
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            exp = exp.cdr;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
         // A CallType form with only one argument has no parameter list to match.
         if ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            // Each frame from MatchSixElementForm is passed to label 1 together with the elements
            // that follow the parameter list.
            return MatchSixElementForm (exp.car ,cframe ,env ,globals ).flatmap (new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 1 , exp.cdr, env, globals )) ;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Target of label 1: scans the trailing elements, starting with the whole list as position
      /// and segment start.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegments (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         return MatchRepeatedSegmentsTail (exp ,exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Loops over the remaining elements with ReturnSameFrame, which leaves the frame unchanged,
      /// so any number of trailing elements is accepted. A non-singleton step result is resumed
      /// through label 0, and the final check requires the list to be exhausted.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegmentsTail (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
   		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe = cframe;
         while ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            // The step result is compared with theEmptyStream by reference; a failure stops the
            // loop with elements still left.
            if ( ( interstream = ReturnSameFrame ( exp.car ,ncframe ,env ,globals ))  != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
               exp = exp.cdr;
               if ( interstream.isSingletonStream() ) {
                  ncframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interstream.getHead();
               } else {
                  // The list has already been advanced past the handled element before it is
                  // captured for label 0.
                  return interstream.flatmap ( new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 0 , exp, iseg, env, globals ) );
               }
            } else {
               // Reached only on a failed step, where exp is not nil, so CheckRepeatedEnd yields
               // theEmptyStream.
               return CheckRepeatedEnd ( exp ,cframe ,env ,globals );
            }
         }
         // Once the list is exhausted, the frame this call received is returned as the match.
         return CheckRepeatedEnd ( exp ,cframe ,env ,globals );
      }
      /// <summary>
      /// Per-element step for the six-slot trailing elements: ignores the element and returns the
      /// frame unchanged.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSameFrame (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
   		return cframe;
      }
      /// <summary>
      /// Returns cframe only when no elements remain, and theEmptyStream otherwise.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRepeatedEnd (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
            return cframe;
         } else{
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Requires a ParamListType form with exactly six arguments (checked by BindSixElements) for
      /// the element nested in a CallType form.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixElementForm (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return BindSixElements ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Binds six positional arguments. For example, (a b c d e g) binds Rate=a, Per=b, Nper=c,
      /// Pv=d, Fv=e, Due=g. Any other length yields theEmptyStream.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixElements (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // The length test guarantees that all six car reads below find an element.
         if ( exp.Length() == 6 ) {
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Rate , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Per , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Nper , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Pv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Fv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Due , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            // The extended frame is the match result passed on by the flatmap in
            // MatchRepeatedFormTail.
            return cframe;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
         }
      }
      /// <summary>
      /// First alternative of InterleaveSegmentMatches: exp itself must be a ParamListType form
      /// with exactly six arguments.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixElementList (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         if ( ( exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType )) != null ) {
            return BindSixElementList ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr ,cframe ,env ,globals );
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Same six positional bindings as BindSixElements, applied to a bare parameter list.
      /// </summary>
      public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixElementList (
         global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
         global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
         global::Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
         // Exactly six arguments are required; shorter or longer lists fail with no bindings
         // added.
         if ( exp.Length() == 6 ) {
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Rate , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Per , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Nper , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Pv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Fv , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            cframe =  cframe.addBinding ( new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding ( KeywordSymbols.Due , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
            exp = exp.cdr;
            return cframe;
         } else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
         }
      }
   }
}
