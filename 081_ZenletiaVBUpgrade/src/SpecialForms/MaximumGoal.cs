/*
 * Rewrites four call shapes, a date part form, a date difference form, a date add form and a date
 * conversion form, into new expression trees built from constructors looked up in the environment,
 * such as FuncallKeyword, ForceType and IdKeyword. apply picks the form by closureid and binds its
 * single argument to Expression. The matching Evaluate…Body method then matches that argument
 * against &paramlist or &call shapes, collecting operands into frames of bindings. Alternatives
 * are combined with interleave and continued with flatmap; deferred steps are integer labels that
 * call dispatches back to a method with a packed state array. Each body uses only the head of its
 * match stream, and an unmatched shape yields nil.
 */
using System;
using parser = Zenletia.Kablok.Runtime.parser;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using parser_sexpressions_atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using parser_sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using parser_sexpressions_compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evaluator_environments = Zenletia.Kablok.Runtime.evaluator.environments;
using evaluator_streams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.SpecialForms
{
	#region Код Преобразователя

	/// <summary>
	/// One closure class serves all four forms. The closureid stored by the constructor decides
	/// which one apply runs, and getcopy keeps it when the closure is rebound to another
	/// environment. The env that apply adjoins frames onto is the one handed to the ClosureAtom
	/// base constructor.
	/// </summary>
	[System.Serializable]
	public
	class MaximumGoal:parser_sexpressions_atoms.ClosureAtom
	{
		
		#region Расширенные Методы
		
        /// <summary>
        /// Accepts an argument list of exactly one element. For (e) it returns a fresh frame whose
        /// only binding maps Expression to e; apply adjoins that frame to the closure environment
        /// so that EvaluateDatePartBody can look Expression up. The frame itself is returned as the
        /// Flowable, and callers read it back with getHead. An empty list, or one with a non-empty
        /// tail, returns the empty stream, which apply treats as a rejected argument shape.
        /// </summary>
        public evaluator_streams.Flowable BindDatePartArguments( parser_sexpressions_compounds.Compound exp, 
        	evaluator_environments.Environment env, 
        	evaluator.Globals globals ) {
            evaluator_environments.Frame frame = evaluator_environments.PairFrame.nil;
            // The negated disjunction is true only when exp is non-nil and its cdr is nil: (x)
            // passes, while () and (x y) both fail.
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                frame = frame.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Expression, (evaluator_streams.Flowable) exp.car) );
                return frame;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
        }

        
		/// <summary>
		/// Thin entry point kept separate from the body so apply has one call per form; it adds no
		/// work of its own.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDatePart( evaluator_environments.Environment env, evaluator.Globals globals ) {
            return EvaluateDatePartBody( env, globals ); 
        }

        
		/// <summary>
		/// Tries the parameter shapes from four operands down to two. Each successful match gives a
		/// frame that is adjoined onto env before the replacement is built, so the later lookups of
		/// IntKeyword, Date, FirstDayWeek and FirstWeekYear read the matched operands rather than
		/// outer bindings. Only getHead of each match stream is used, so if several alternatives
		/// match, every one after the head is ignored.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDatePartBody( evaluator_environments.Environment env, evaluator.Globals globals ) {
            // Expression was bound by BindDatePartArguments; getHead takes the first value of that
            // binding as the raw syntax tree to match.
            parser.sexpressions.Sexp concrexpr = (parser.sexpressions.Sexp)env.lookupVariable(
            		SymbolCatalog.Expression).getHead();
            evaluator_streams.Flowable frameSol;
            // Every match starts from the empty frame, so the bindings in a result come only from
            // the matched expression.
            evaluator_environments.Frame myframe = evaluator_environments.PairFrame.nil;
            // MatchDatePartFourParams accepts both a bare &paramlist of four items and a &call
            // whose parameter list has four items, so either syntax yields the same four bindings.
            // It is tried first; the three- and two-item checks below require exact lengths, so
            // the order decides nothing among the bare lists themselves.
            if( ((frameSol = this.MatchDatePartFourParams( concrexpr, myframe, env, globals)) != 
            		evaluator_streams.KStream.theEmptyStream)) {
                // Adjoining replaces env with an environment that has the match frame on top; all
                // lookups below depend on this step.
                env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                // The emitted tree is a funcall of the identifier VbDatePart with four operands:
                // the interval forced to &string, the date forced to &date, and the two week
                // settings forced to the types named by VbDayOfWeekName and VbFirstWeekOfYearName.
                // Each one-element name list is created on first use and kept in a CachedLists
                // slot, so later rewrites reuse the same compound.
                return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot71 ?? (CachedLists.CompoundSlot71 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDatePart, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.IntKeyword).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot74 ?? (CachedLists.CompoundSlot74 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDayOfWeekName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.FirstDayWeek).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot72 ?? (CachedLists.CompoundSlot72 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbFirstWeekOfYearName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.FirstWeekYear).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                	(evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ) ) ) ), (evaluator_streams.Flowable)null, globals );
            }
            else {
                // A three-item parameter list supplies interval, date and first day of week. The
                // fourth operand of the emitted call is the identifier Jan1Name instead of a
                // forced FirstWeekYear, so the output call still has four operands and the same
                // layout as the four-item case.
                if(( frameSol = this.MatchDatePartThreeParams( concrexpr, myframe, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                    // Same adjoin step as in the four-operand branch; without it FirstDayWeek
                    // would not resolve to the matched third operand.
                    env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                    return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                    	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot71 ?? (CachedLists.CompoundSlot71 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDatePart, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.IntKeyword).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot74 ?? (CachedLists.CompoundSlot74 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDayOfWeekName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.FirstDayWeek).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot73 ?? (CachedLists.CompoundSlot73 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.Jan1Name, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	(evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ) ) ) ), (evaluator_streams.Flowable)null, globals );
                }
                else {
                    // A two-item parameter list supplies only interval and date. The third and
                    // fourth operands are filled with the identifiers SundayName and Jan1Name, so
                    // all three branches emit a four-operand VbDatePart call.
                    if(( frameSol = this.MatchDatePartTwoParams( concrexpr, myframe, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                        env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                        return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot71 ?? (CachedLists.CompoundSlot71 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDatePart, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.IntKeyword).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot75 ?? (CachedLists.CompoundSlot75 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.SundayName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot73 ?? (CachedLists.CompoundSlot73 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.Jan1Name, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	(evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ) ) ) ), (evaluator_streams.Flowable)null, globals );
                    }
                    else {
                        // MatchDatePartAny accepts anything by returning the frame it is given,
                        // and both branches return nil. Any expression not matched above therefore
                        // yields the empty compound nil rather than an exception.
                        if(( frameSol = this.MatchDatePartAny( concrexpr, evaluator_environments.PairFrame.nil, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                            return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
                        }
                        else {
                            frameSol = evaluator_environments.PairFrame.nil;
                            return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
                        }
                    }
                }
            };
        }

        
		/// <summary>
		/// Catch-all pattern: ignores expr and returns cframe unchanged, which the caller treats as
		/// a successful match.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartAny( parser_sexpressions.Sexp expr, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return cframe;
        }

        
		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null result when exp is headed by AmpParamList;
		/// the cdr of that result is the operand list handed to BindDatePartTwoParams. Any other
		/// shape, including a &amp;call, returns the empty stream.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartTwoParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDatePartTwoParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Requires exactly two operands. For (&amp;paramlist i d) it binds IntKeyword to i and
		/// Date to d and returns the extended frame. Lists of one or three items return the empty
		/// stream without binding anything, which lets the caller fall through to the next shape.
		/// </summary>
		public evaluator_streams.Flowable BindDatePartTwoParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 2 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                // Each cdr step moves to the next operand before it is bound; the binding order
                // follows the operand order of the call.
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Same functor check as the two-operand matcher, differing only in the binder it hands the
		/// operands to.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartThreeParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDatePartThreeParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Requires exactly three operands and binds them, in order, to IntKeyword, Date and
		/// FirstDayWeek. A list of any other length returns the empty stream, so a four-item list
		/// never matches here.
		/// </summary>
		public evaluator_streams.Flowable BindDatePartThreeParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 3 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstDayWeek, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Combines two ways of supplying four operands: the bare &amp;paramlist matched at once,
		/// and the &amp;call form wrapped in a GenericPromise with label 23 so it runs only when
		/// the interleaved stream asks for more. baseFrame is the starting frame, captured in the
		/// promise state so the delayed branch begins from the same bindings as the direct one.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartFourParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_environments.Frame baseFrame = cframe;
            evaluator_streams.Flowable solBa = null;
            solBa = this.MatchDatePartParams( exp, cframe, env, globals);
            // The state array order exp, baseFrame, env, globals must match the casts in case 23
            // of call.
            return (evaluator_streams.Flowable) solBa.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[]{exp, baseFrame, env, globals}) );
        }

        
		/// <summary>
		/// Target of promise label 23; it only forwards to MatchDatePartCall with the captured
		/// arguments.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallDelayed( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchDatePartCall( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// Accepts only an expression headed by AmpCall; the cdr of the checked result is the
		/// &amp;call operand list given to MatchDatePartCallArguments.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCall( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpCall)) != null ) {
                return (evaluator_streams.Flowable)this.MatchDatePartCallArguments( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Reads the &amp;call operands as (callee params rest…). The first element is skipped
		/// without inspection, the second must be a four-item &amp;paramlist, and every later
		/// element is matched by the tail through flatmap label 22, once for each frame the
		/// parameter match yields. An operand list with fewer than two elements returns the empty
		/// stream.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            bool errorList;
            // An empty operand list has no callee to skip, so the match fails before any cdr is
            // taken.
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            // After skipping the callee, at least the parameter list must remain.
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                // Label 22 carries exp.cdr, env and globals; the frame from the parameter match
                // arrives as arg and becomes the cframe of MatchDatePartCallTail.
                return (evaluator_streams.Flowable) this.MatchDatePartCallParams( exp.car, cframe, env, globals ).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals})); 
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Starts the segment walk with iseg equal to the list being walked, so a resumed walk
		/// after flatmap still knows where the segment began.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallTail( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchDatePartCallSegment( exp, exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Walks the remaining &amp;call operands with MatchDatePartCallItem, threading the frame
		/// along. A singleton result lets the loop continue in place; a result with several frames
		/// is handed to flatmap label 21, which resumes this method for each frame with the
		/// remaining list and the original iseg. The walk stops when the list runs out or an item
		/// fails, and EndDatePartCallSegment then succeeds only if nothing is left.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallSegment( parser_sexpressions_compounds.Compound exp, 
			parser_sexpressions_compounds.Compound iseg, evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_streams.Flowable solInt = null;
            evaluator_environments.Frame nextFrame = cframe;
            while( parser_sexpressions_compounds.Compound.nil != exp ) {
                // The item result is compared with theEmptyStream to tell a match from a
                // rejection.
                if(( solInt = this.MatchDatePartCallItem( exp.car, nextFrame, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // The singleton test keeps the loop iterative for the common case of one frame
                    // and only spawns a flatmap continuation when an item yields alternatives.
                    if( solInt.isSingletonStream() ) {
                        nextFrame = (evaluator_environments.Frame)solInt.getHead();
                    }
                    else {
                        // exp was already advanced, so each resumed walk starts at the operand
                        // after the one that produced several frames.
                        return solInt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp, iseg, env, globals})); 
                    }
                }
                else {
                    // On a failed item exp still points at that item, so the end check sees a
                    // non-nil list and returns the empty stream.
                    return this.EndDatePartCallSegment( exp, cframe, env, globals );
                };
            }
            
            // Reached with exp nil, so this returns cframe; because MatchDatePartCallItem returns
            // its frame unchanged, cframe carries the same bindings as nextFrame.
            return this.EndDatePartCallSegment( exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Accepts any trailing &amp;call element and binds nothing, so extra call operands never
		/// cause a mismatch.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallItem( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return cframe;
        }

        
		/// <summary>
		/// Succeeds with the given frame only when the whole list was consumed; any leftover
		/// element makes the segment fail.
		/// </summary>
		public evaluator_streams.Flowable EndDatePartCallSegment( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( parser_sexpressions_compounds.Compound.nil == exp ) {
                return cframe;
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Parameter list check for the &amp;call form of the four-operand date part shape.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartCallParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDatePartCallParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Same four bindings as BindDatePartParams: IntKeyword, Date, FirstDayWeek, FirstWeekYear,
		/// in operand order. A parameter list of any length other than four returns the empty
		/// stream, which removes the &amp;call alternative from the interleave.
		/// </summary>
		public evaluator_streams.Flowable BindDatePartCallParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 4 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstDayWeek, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstWeekYear, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Parameter list check for the bare four-operand date part shape, the eager half of
		/// MatchDatePartFourParams.
		/// </summary>
		public evaluator_streams.Flowable MatchDatePartParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDatePartParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Requires exactly four operands. For (&amp;paramlist i d w y) it binds IntKeyword=i,
		/// Date=d, FirstDayWeek=w and FirstWeekYear=y, matching the order in which
		/// EvaluateDatePartBody emits them.
		/// </summary>
		public evaluator_streams.Flowable BindDatePartParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 4 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstDayWeek, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstWeekYear, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Same single-argument rule as the date part form: only (e) is accepted, and e is bound to
		/// Expression for EvaluateDateDiffBody.
		/// </summary>
		public evaluator_streams.Flowable BindDateDiffArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_environments.Frame frame = evaluator_environments.PairFrame.nil;
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                frame = frame.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Expression, (evaluator_streams.Flowable) exp.car) );
                return frame;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
        }

        
		/// <summary>
		/// Entry point that delegates to EvaluateDateDiffBody; apply calls it with Expression
		/// already bound.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDateDiff( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.EvaluateDateDiffBody( env, globals ); 
        }

        
		/// <summary>
		/// Only one shape is tried: a &amp;paramlist with three to five operands as accepted by
		/// BindDateDiffParams. On a match the frame is adjoined and BuildDateDiffCall produces the
		/// result; otherwise nil is returned. Unlike the date part and conversion forms there is no
		/// &amp;call alternative here.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDateDiffBody( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            parser.sexpressions.Sexp concrexpr = (parser.sexpressions.Sexp)env.lookupVariable(
            		SymbolCatalog.Expression).getHead();
            evaluator_streams.Flowable frameSol;
            evaluator_environments.Frame myframe = evaluator_environments.PairFrame.nil;
            // The head of the match stream is the first frame produced by the optional-argument
            // interleave; any other frames are ignored.
            if( ((frameSol = this.MatchDateDiffParams( concrexpr, myframe, env, globals)) != 
            		evaluator_streams.KStream.theEmptyStream)) {
                env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                return (evaluator_streams.Flowable) this.BuildDateDiffCall( env, globals );
            }
            else {
                frameSol = evaluator_environments.PairFrame.nil;
                return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
            };
        }

        
		/// <summary>
		/// Builds a funcall of VbDateDiff with six operands: interval forced to &amp;string, both
		/// dates forced to &amp;date, then the two week settings. FirstDayWeekQuery and
		/// FirstWeekYearQuery, set by the optional matchers, decide whether each setting is the
		/// supplied operand forced to its named type or the default identifier SundayName or
		/// Jan1Name. The call is stored as Result in env, and the returned value is Result alone
		/// or, when GenerateCsharp is not FALSE, Result wrapped in a CastKeyword to IntegerKeyword.
		/// </summary>
		public evaluator_streams.Flowable BuildDateDiffCall( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            // importenv is the same environment reference as env, so a variable defined through it
            // is found by the lookups of Result at the end of this method.
            evaluator_environments.Environment importenv = env;
            parser_sexpressions_atoms.SymbolAtom resultSymbol = SymbolCatalog.Result;
            // The funcall constructor is looked up once here and applied only after all six
            // operands have been built.
            evaluator_streams.Flowable localParameter = env.lookupVariable(
            		SymbolCatalog.FuncallKeyword);
            // The function name operand is an identifier built from the cached one-element list
            // holding VbDateDiff.
            evaluator_streams.Flowable functionName = env.lookupVariable(SymbolCatalog.IdKeyword).apply( 
            				CachedLists.CompoundSlot76 ?? (CachedLists.CompoundSlot76 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDateDiff, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), 
            				(evaluator_streams.Flowable)null, globals );
            // The interval operand bound to IntKeyword is forced to &string, as in the other
            // generic forms.
            evaluator_streams.Flowable localParameter0 = env.lookupVariable(
            		SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(
            				(parser_sexpressions_compounds.Compound)parser_sexpressions_compounds.
            				Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( 
            						env.lookupVariable(SymbolCatalog.IntKeyword).crossCons( 
            								(evaluator_streams.Flowable)parser_sexpressions_compounds.Compound.nil 
            								)), (evaluator_streams.Flowable)null, globals );
            // Date1 and Date2 come from the second and third operands bound by BindDateDiffParams;
            // both are forced to &date.
            evaluator_streams.Flowable localParameter1 = env.lookupVariable(
            		SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply( 
            				(parser_sexpressions_compounds.Compound)parser_sexpressions_compounds.
            				Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons(
            						env.lookupVariable(SymbolCatalog.Date1).crossCons( 
            								(evaluator_streams.Flowable)parser_sexpressions_compounds.Compound.nil 
            								)), (evaluator_streams.Flowable)null, globals );
            evaluator_streams.Flowable localParameter2 = env.lookupVariable(
            		SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply( 
            				(parser_sexpressions_compounds.Compound)parser_sexpressions_compounds.
            				Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons(
            						env.lookupVariable(SymbolCatalog.Date2).crossCons( 
            								(evaluator_streams.Flowable)parser_sexpressions_compounds.Compound.nil 
            								)), (evaluator_streams.Flowable)null, globals );
            evaluator_streams.Flowable localParameter3;
            // FirstDayWeekQuery holds TRUE or FALSE as bound by MatchOptionalFirstDayOfWeek, and
            // only FALSE selects the default. For (&paramlist i d1 d2) both flags are FALSE, so
            // the fifth and sixth operands become the identifiers SundayName and Jan1Name.
            if( env.lookupVariable(SymbolCatalog.FirstDayWeekQuery).getHead() != evaluator.Globals.FALSE) {
                localParameter3 = env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot74 ?? (CachedLists.CompoundSlot74 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDayOfWeekName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.FirstDayWeek).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
            }
            else {
                // Default when no first day of week was matched; the FirstDayWeek variable is not
                // read in this branch.
                localParameter3 = env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot75 ?? (CachedLists.CompoundSlot75 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.SundayName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals );
            };
            evaluator_streams.Flowable localParameter4;
            // Same choice for the sixth operand, driven by the flag that BindFirstWeekOfYearFlag
            // bound.
            if( env.lookupVariable(SymbolCatalog.FirstWeekYearQuery).getHead() != evaluator.Globals.FALSE) {
                localParameter4 = env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot72 ?? (CachedLists.CompoundSlot72 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbFirstWeekOfYearName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.FirstWeekYear).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
            }
            else {
                // Default when no first week of year was matched, keeping the call at six
                // operands.
                localParameter4 = env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot73 ?? (CachedLists.CompoundSlot73 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.Jan1Name, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals );
            };
            ((parser.sexpressions.Sexp)importenv.defineVariable(resultSymbol, localParameter.apply( functionName.crossCons( localParameter0.crossCons( localParameter1.crossCons( localParameter2.crossCons( localParameter3.crossCons( localParameter4.crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ) ) ) ) ), (evaluator_streams.Flowable)null, globals ))).forceAllSolutions();
            // Result was defined just above through importenv, and the value returned by that
            // definition was forced with forceAllSolutions before Result is read here. Only a
            // FALSE GenerateCsharp returns the bare call; any other value adds the cast to
            // IntegerKeyword.
            return (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == 
            		evaluator.Globals.FALSE) ? 
            				(evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.
            						Result) : 
            							(evaluator_streams.Flowable) env.lookupVariable(
            									SymbolCatalog.CastKeyword).apply( env.lookupVariable(
            											SymbolCatalog.Result).crossCons( env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( (parser_sexpressions_compounds.Compound)
            													parser_sexpressions_compounds.Compound.nil, 
            													(evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable)
            															parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
        }

        
		/// <summary>
		/// Parameter list check for the date difference form; the operands go to
		/// BindDateDiffParams.
		/// </summary>
		public evaluator_streams.Flowable MatchDateDiffParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDateDiffParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Binds IntKeyword, Date1 and Date2 from the first three operands and returns the empty
		/// stream as soon as one is missing, then hands any rest to the optional-argument chain.
		/// For (i d1 d2) the rest is nil and both optional flags become FALSE; for (i d1) the match
		/// fails at Date2.
		/// </summary>
		public evaluator_streams.Flowable BindDateDiffParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            bool errorList;
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date1, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date2, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            // The remaining operands, zero or more, decide which optional settings are present.
            return this.MatchOptionalFirstDayOfWeek( exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Handles an optional fourth operand by exploring both readings. With nothing left it
		/// records FALSE and continues with the empty rest. Otherwise it binds FirstDayWeek to the
		/// next item and interleaves two alternatives: TRUE with that item consumed, and FALSE with
		/// the original frame and list, leaving the item for the week-of-year matcher.
		/// </summary>
		public evaluator_streams.Flowable MatchOptionalFirstDayOfWeek( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable conditionSol;
            // Here errorList is true when operands remain, so the first branch handles an
            // exhausted list.
            bool errorList = !(parser_sexpressions_compounds.Compound.nil == exp);
            if( !errorList ) {
                // The flag travels as the car of a fresh pair whose cdr is the remaining list, so
                // BindFirstDayOfWeekFlag can bind it and continue with exactly what is left.
                return this.BindFirstDayOfWeekFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals );
            }
            else {
                // BindFirstDayOfWeek extends cframe with FirstDayWeek; the untouched cframe is
                // still used for the FALSE alternative.
                conditionSol = (evaluator_streams.Flowable) this.BindFirstDayOfWeek( exp.car, cframe, env, globals );
                if( conditionSol != evaluator_streams.KStream.theEmptyStream) {
                    // For (i d1 d2 w) the TRUE branch binds FirstDayWeek=w and reaches the
                    // week-of-year matcher with nil, giving FirstWeekYearQuery FALSE. The FALSE
                    // branch passes (w) on, where w becomes FirstWeekYear with flag TRUE. Both
                    // frames are valid, and EvaluateDateDiffBody takes only the head of the
                    // interleaved stream.
                    return (evaluator_streams.Flowable) this.BindFirstDayOfWeekFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.TRUE, exp.cdr), (evaluator_environments.Frame)conditionSol, env, globals ).interleave( (evaluator_streams.Forzable)this.BindFirstDayOfWeekFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals ) ); 
                }
                else {
                    return this.BindFirstDayOfWeekFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals );
                }
            };
        }

        
		/// <summary>
		/// Binds FirstDayWeek to the given operand and returns the extended frame; it does not
		/// inspect the operand.
		/// </summary>
		public evaluator_streams.Flowable BindFirstDayOfWeek( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.FirstDayWeek, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// Binds FirstDayWeekQuery to the car of the constructed pair and passes its cdr on; the
		/// pair is always built by MatchOptionalFirstDayOfWeek, so it is never nil on the paths
		/// shown.
		/// </summary>
		public evaluator_streams.Flowable BindFirstDayOfWeekFlag( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( parser_sexpressions_compounds.Compound.nil != exp ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstDayWeekQuery, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            return this.MatchOptionalFirstWeekOfYear( exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Same two-reading pattern as the first-day matcher, but the end check in
		/// BindFirstWeekOfYearFlag requires nothing to be left, so this is where surplus operands
		/// are rejected.
		/// </summary>
		public evaluator_streams.Flowable MatchOptionalFirstWeekOfYear( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable conditionSol;
            // As in the first-day matcher, errorList is true when operands remain.
            bool errorList = !(parser_sexpressions_compounds.Compound.nil == exp);
            if( !errorList ) {
                return this.BindFirstWeekOfYearFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals );
            }
            else {
                conditionSol = (evaluator_streams.Flowable) this.BindFirstWeekOfYear( exp.car, cframe, env, globals );
                if( conditionSol != evaluator_streams.KStream.theEmptyStream) {
                    // With (y) left, the TRUE branch builds (TRUE) and succeeds, while the FALSE
                    // branch builds (FALSE y) and fails, so a single leftover item is always
                    // consumed. With two or more left, both branches fail: for (i d1 d2 a b c) no
                    // frame survives and the body returns nil.
                    return (evaluator_streams.Flowable) this.BindFirstWeekOfYearFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.TRUE, exp.cdr), (evaluator_environments.Frame)conditionSol, env, globals ).interleave( (evaluator_streams.Forzable)this.BindFirstWeekOfYearFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals ) ); 
                }
                else {
                    return this.BindFirstWeekOfYearFlag( new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp) evaluator.Globals.FALSE, exp), cframe, env, globals );
                }
            };
        }

        
		/// <summary>
		/// Binds FirstWeekYear to the given operand and returns the extended frame.
		/// </summary>
		public evaluator_streams.Flowable BindFirstWeekOfYear( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.FirstWeekYear, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// Accepts only a one-element list holding the flag: binding FirstWeekYearQuery succeeds
		/// only when no operand remains after it.
		/// </summary>
		public evaluator_streams.Flowable BindFirstWeekOfYearFlag( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.FirstWeekYearQuery, (evaluator_streams.Flowable) exp.car) );
                return cframe;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Same single-argument rule as the other forms; Expression receives the date add syntax
		/// tree.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_environments.Frame frame = evaluator_environments.PairFrame.nil;
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                frame = frame.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Expression, (evaluator_streams.Flowable) exp.car) );
                return frame;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
        }

        
		/// <summary>
		/// Entry point for the date add form; apply calls it after binding Expression.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDateAdd( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return EvaluateDateAddBody( env, globals ); 
        }

        
		/// <summary>
		/// Tries four shapes in a fixed order: a years form whose interval operand equals
		/// YyyyFormat, a single-character time interval, a single-character month interval, and
		/// finally any three-item parameter list. The first three become a method call on the
		/// forced date, Call(Dot(date, Id(method)), forced number), while the last becomes a
		/// funcall of VbDateAdd. The generic three-item form also matches the earlier shapes, so
		/// moving it first would route every date add through VbDateAdd.
		/// </summary>
		public evaluator_streams.Flowable EvaluateDateAddBody( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            parser.sexpressions.Sexp concrexpr = (parser.sexpressions.Sexp)env.lookupVariable(
            		SymbolCatalog.Expression).getHead();
            evaluator_streams.Flowable frameSol;
            evaluator_environments.Frame myframe = evaluator_environments.PairFrame.nil;
            // MatchDateAddYears interleaves a bare parameter list with a &call form, so either
            // syntax reaches the AddYearsName rewrite.
            if( ((frameSol = this.MatchDateAddYears( concrexpr, myframe, env, globals)) != 
            		evaluator_streams.KStream.theEmptyStream)) {
                env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                // Years rewrite: the method is the identifier AddYearsName and the number is
                // forced to &integer.
                return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.CallKeyword).apply(
                	env.lookupVariable(SymbolCatalog.DotKeyword).apply(
                		env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                		env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot78 ?? (CachedLists.CompoundSlot78 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.AddYearsName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpInteger).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Num).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
            }
            else {
                // Time rewrite: the method identifier comes from IntervalMethod, bound to
                // AddDaysName, AddHoursName, AddMinutesName or AddSecondsName by the interval
                // matchers, and the number is forced to &double.
                if(( frameSol = this.MatchDateAddTime( concrexpr, myframe, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                    env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                    return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.CallKeyword).apply(
                    	env.lookupVariable(SymbolCatalog.DotKeyword).apply(
                    		env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                    		env.lookupVariable(SymbolCatalog.IdKeyword).apply( env.lookupVariable(SymbolCatalog.IntervalMethod).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                    	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDouble).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Num).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
                }
                else {
                    // Month rewrite: IntervalMethod holds AddMonthsName here, and the number is
                    // forced to &integer as in the years case.
                    if(( frameSol = this.MatchDateAddMonths( concrexpr, myframe, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                        env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                        return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.CallKeyword).apply(
                        	env.lookupVariable(SymbolCatalog.DotKeyword).apply(
                        		env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                        		env.lookupVariable(SymbolCatalog.IdKeyword).apply( env.lookupVariable(SymbolCatalog.IntervalMethod).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                        	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpInteger).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Num).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
                    }
                    else {
                        // Generic rewrite for any other three-operand list: VbDateAdd is called
                        // with the interval as &string, the number as &double and the date as
                        // &date, in that operand order.
                        if(( frameSol = this.MatchDateAddParams( concrexpr, myframe, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                            env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                            return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                            	env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot77 ?? (CachedLists.CompoundSlot77 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.VbDateAdd, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons(
                            	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.IntKeyword).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                            	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDouble).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Num).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                            	env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDate).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons(
                            	(evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ) ) ), (evaluator_streams.Flowable)null, globals );
                        }
                        else {
                            // MatchDateAddAny never rejects, and both branches return nil, so an
                            // unrecognised date add shape yields nil.
                            if(( frameSol = this.MatchDateAddAny( concrexpr, evaluator_environments.PairFrame.nil, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                                return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
                            }
                            else {
                                frameSol = evaluator_environments.PairFrame.nil;
                                return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
                            }
                        }
                    }
                }
            };
        }

        
		/// <summary>
		/// Catch-all pattern for the date add form; returns cframe unchanged.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddAny( parser.sexpressions.Sexp expr, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return cframe;
        }

        
		/// <summary>
		/// Parameter list check for the generic three-operand date add shape.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddParams( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDateAddParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Requires exactly three operands and binds IntKeyword, Num and Date in that order; any
		/// other length returns the empty stream and the body falls through to the catch-all.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 3 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.IntKeyword, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Num, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Parameter list check for the month interval shape; only the operand list after the
		/// functor reaches MatchDateAddMonthsParams.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddMonths( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.MatchDateAddMonthsParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Splits the operand list into an interval and the rest. MatchMonthInterval must accept
		/// the first item, and each frame it yields goes with the remaining items to
		/// BindDateAddMonthsOperands through flatmap label 20. An empty operand list fails at once.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddMonthsParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter;
            // errorList is true when operands exist; the first branch rejects an empty list.
            bool errorList = !(parser_sexpressions_compounds.Compound.nil == exp);
            if( !errorList ) {
                return evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = (evaluator_streams.Flowable) this.MatchMonthInterval( exp.car, cframe, env, globals );
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals})); 
            };
        }

        
		/// <summary>
		/// Requires exactly two operands after the interval. For (&amp;paramlist k n d), with k
		/// accepted as the month interval, it binds Num=n and Date=d onto the frame that already
		/// holds IntervalMethod.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddMonthsOperands( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 2 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Num, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Only a string atom can be a month interval; its characters are turned into a list so the
		/// one-character rule can be checked.
		/// </summary>
		public evaluator_streams.Flowable MatchMonthInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp is parser.sexpressions.atoms.StringAtom) {
                return (evaluator_streams.Flowable) this.MatchMonthIntervalChars( ((parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Accepts exactly one character; an empty string or a longer one returns the empty stream.
		/// </summary>
		public evaluator_streams.Flowable MatchMonthIntervalChars( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                return (evaluator_streams.Flowable) this.MatchMonthIntervalChar( exp.car, cframe, env, globals );
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// The single character must be equalp to CharM. On a match, flatmap over cframe with label
		/// 19 continues with MapMonthIntervalDelayed for each frame element, which leads to
		/// IntervalMethod being bound.
		/// </summary>
		public evaluator_streams.Flowable MatchMonthIntervalChar( parser_sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter = null;
            if( !exp.equalp((parser.sexpressions.Sexp)CachedLists.CharM) ) {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = cframe;
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{exp, env, globals})); 
            }
        }

        
		/// <summary>
		/// Target of label 19; the matched character is carried only for the signature and is not
		/// read.
		/// </summary>
		public evaluator_streams.Flowable MapMonthIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MapMonthInterval( cframe, env, globals ); 
        }

        
		/// <summary>
		/// Adjoins the frame to env, then flatmaps over AddMonthsName with label 18; case 18 binds
		/// IntervalMethod to the element arriving as arg and extends the cframe captured in the
		/// state.
		/// </summary>
		public evaluator_streams.Flowable MapMonthInterval( evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            env = env.adjoin( cframe );
            return ((parser.sexpressions.Sexp)CachedLists.AddMonthsName).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{cframe, env, globals})); 
        }

        
		/// <summary>
		/// Binds IntervalMethod to the method name it receives; the date add body later wraps it
		/// with IdKeyword.
		/// </summary>
		public evaluator_streams.Flowable BindMonthIntervalMethod( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.IntervalMethod, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
        /// <summary>
        /// Parameter list check for the time interval shape; the operand list after the functor
        /// goes to MatchDateAddTimeParams.
        /// </summary>
        public evaluator_streams.Flowable MatchDateAddTime(
        		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
        		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
        		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
        		Zenletia.Kablok.Runtime.evaluator.Globals globals){
        	if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.
        			wfeFunctorCheckExpression( exp, SymbolCatalog.AmpParamList))  != null )
                return this.MatchDateAddTimeParams( ((parser_sexpressions_compounds.Compound) exp).cdr, cframe, env, 
                		globals );
            else return evaluator_streams.KStream.theEmptyStream;
        }

        
		/// <summary>
		/// Same split as the month form: the first operand must be a time interval, and each
		/// resulting frame goes with the rest to BindDateAddTimeOperands through flatmap label 17.
		/// An empty operand list fails at once.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddTimeParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter;
            bool errorList = !(parser_sexpressions_compounds.Compound.nil == exp);
            if( !errorList ) {
                return evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = (evaluator_streams.Flowable) this.MatchTimeInterval( exp.car, cframe, env, globals );
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals})); 
            };
        }

        
		/// <summary>
		/// Requires exactly two operands after the interval and binds Num and Date, as in the month
		/// form.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddTimeOperands( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp.Length() == 2 ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Num, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                exp = exp.cdr;
                return cframe;
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Only a string atom qualifies; its character list goes on to the one-character check.
		/// </summary>
		public evaluator_streams.Flowable MatchTimeInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( exp is parser.sexpressions.atoms.StringAtom) {
                return (evaluator_streams.Flowable)this.MatchTimeIntervalChars( ((parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Exactly one character is accepted, so a multi-character interval never reaches the time
		/// matchers.
		/// </summary>
		public evaluator_streams.Flowable MatchTimeIntervalChars( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                return (evaluator_streams.Flowable) this.MatchTimeIntervalChar( exp.car, cframe, env, globals );
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Tries the day matcher now and chains the rest through promises: label 16 tries hour and
		/// defers label 15, which tries minute and defers label 14 for second. The character is
		/// therefore compared with CharD, CharH, CharN and CharS in turn, and each match
		/// contributes frames to the interleaved stream.
		/// </summary>
		public evaluator_streams.Flowable MatchTimeIntervalChar( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_environments.Frame baseFrame = cframe;
            evaluator_streams.Flowable solBa = null;
            solBa = this.MatchDayInterval( exp, cframe, env, globals);
            return (evaluator_streams.Flowable) solBa.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{exp, baseFrame, env, globals}) );
        }

        
		/// <summary>
		/// Target of promise label 14, the last link of the time chain.
		/// </summary>
		public evaluator_streams.Flowable MatchSecondIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchSecondInterval( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// Target of promise label 15; case 15 also defers the seconds check behind it.
		/// </summary>
		public evaluator_streams.Flowable MatchMinuteIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchMinuteInterval( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// Target of promise label 16; case 16 also defers the minutes and seconds checks behind
		/// it.
		/// </summary>
		public evaluator_streams.Flowable MatchHourIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchHourInterval( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// The character must be equalp to CharS; on a match label 13 continues to
		/// MapSecondIntervalDelayed for each frame element.
		/// </summary>
		public evaluator_streams.Flowable MatchSecondInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter = null;
            if( !exp.equalp((parser.sexpressions.Sexp)CachedLists.CharS) ) {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = cframe;
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp, env, globals})); 
            }
        }

        
		/// <summary>
		/// Target of label 13; the frame arrives as the cframe argument.
		/// </summary>
		public evaluator_streams.Flowable MapSecondIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MapSecondInterval( cframe, env, globals ); 
        }

        
		/// <summary>
		/// Adjoins the frame, then flatmaps over AddSecondsName with label 12 so case 12 binds
		/// IntervalMethod to that name.
		/// </summary>
		public evaluator_streams.Flowable MapSecondInterval( evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            env = env.adjoin( cframe );
            return ((parser.sexpressions.Sexp)CachedLists.AddSecondsName).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{cframe, env, globals})); 
        }

        
		/// <summary>
		/// Binds IntervalMethod for the seconds case.
		/// </summary>
		public evaluator_streams.Flowable BindSecondIntervalMethod( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.IntervalMethod, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// The character must be equalp to CharN; on a match label 11 continues to
		/// MapMinuteIntervalDelayed.
		/// </summary>
		public evaluator_streams.Flowable MatchMinuteInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter = null;
            if( !exp.equalp((parser.sexpressions.Sexp)CachedLists.CharN) ) {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = cframe;
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp, env, globals})); 
            }
        }

        
		/// <summary>
		/// Target of label 11.
		/// </summary>
		public evaluator_streams.Flowable MapMinuteIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MapMinuteInterval( cframe, env, globals ); 
        }

        
		/// <summary>
		/// Flatmaps over AddMinutesName with label 10 so case 10 binds IntervalMethod to that name.
		/// </summary>
		public evaluator_streams.Flowable MapMinuteInterval( evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            env = env.adjoin( cframe );
            return ((parser.sexpressions.Sexp)CachedLists.AddMinutesName).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{cframe, env, globals})); 
        }

        
		/// <summary>
		/// Binds IntervalMethod for the minutes case.
		/// </summary>
		public evaluator_streams.Flowable BindMinuteIntervalMethod( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.IntervalMethod, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// The character must be equalp to CharH; on a match label 9 continues to
		/// MapHourIntervalDelayed.
		/// </summary>
		public evaluator_streams.Flowable MatchHourInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter = null;
            if( !exp.equalp((parser.sexpressions.Sexp)CachedLists.CharH) ) {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = cframe;
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp, env, globals})); 
            }
        }

        
		/// <summary>
		/// Target of label 9.
		/// </summary>
		public evaluator_streams.Flowable MapHourIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MapHourInterval( cframe, env, globals ); 
        }

        
		/// <summary>
		/// Flatmaps over AddHoursName with label 8 so case 8 binds IntervalMethod to that name.
		/// </summary>
		public evaluator_streams.Flowable MapHourInterval( evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            env = env.adjoin( cframe );
            return ((parser.sexpressions.Sexp)CachedLists.AddHoursName).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{cframe, env, globals})); 
        }

        
		/// <summary>
		/// Binds IntervalMethod for the hours case.
		/// </summary>
		public evaluator_streams.Flowable BindHourIntervalMethod( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.IntervalMethod, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// The character must be equalp to CharD; on a match label 7 continues to
		/// MapDayIntervalDelayed.
		/// </summary>
		public evaluator_streams.Flowable MatchDayInterval( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter = null;
            if( !exp.equalp((parser.sexpressions.Sexp)CachedLists.CharD) ) {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
            else {
                localParameter = cframe;
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals})); 
            }
        }

        
		/// <summary>
		/// Target of label 7.
		/// </summary>
		public evaluator_streams.Flowable MapDayIntervalDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MapDayInterval( cframe, env, globals ); 
        }

        
		/// <summary>
		/// Flatmaps over AddDaysName with label 6 so case 6 binds IntervalMethod to that name.
		/// </summary>
		public evaluator_streams.Flowable MapDayInterval( evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            env = env.adjoin( cframe );
            return ((parser.sexpressions.Sexp)CachedLists.AddDaysName).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{cframe, env, globals})); 
        }

        
		/// <summary>
		/// Binds IntervalMethod for the days case.
		/// </summary>
		public evaluator_streams.Flowable BindDayIntervalMethod( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            cframe = cframe.addBinding(new evaluator_environments.Binding(       
            		SymbolCatalog.IntervalMethod, (evaluator_streams.Flowable) exp) );
            return cframe;
        }

        
		/// <summary>
		/// Combines the bare three-operand years list with a &amp;call form deferred through
		/// promise label 5, mirroring MatchDatePartFourParams; baseFrame lets the delayed branch
		/// start from the same frame.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYears( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_environments.Frame baseFrame = cframe;
            evaluator_streams.Flowable solBa = null;
            solBa = this.MatchDateAddYearsParams( exp, cframe, env, globals);
            return (evaluator_streams.Flowable) solBa.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, baseFrame, env, globals}) );
        }

        
		/// <summary>
		/// Target of promise label 5.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchDateAddYearsCall( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// Accepts only an AmpCall-headed expression and passes its operand list on.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCall( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpCall)) != null ) {
                return (evaluator_streams.Flowable)this.MatchDateAddYearsCallArguments( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Reads the &amp;call operands as (callee params rest…): the callee is skipped, the second
		/// element must be a years parameter list, and the rest goes to the tail through flatmap
		/// label 4. Fewer than two operands returns the empty stream.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter;
            bool errorList;
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                localParameter = (evaluator_streams.Flowable) this.MatchDateAddYearsCallParams( exp.car, cframe, env, globals );
                // Label 4 carries exp.cdr, env and globals; the frame from the parameter match
                // arrives as arg.
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals})); 
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Starts the segment walk over the trailing call operands with iseg equal to exp.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallTail( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchDateAddYearsCallSegment( exp, exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Same walk as MatchDatePartCallSegment: items are accepted one by one, multiple results
		/// resume through flatmap label 3, and the segment succeeds only when no operand is left.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallSegment( parser_sexpressions_compounds.Compound exp, 
			parser_sexpressions_compounds.Compound iseg, evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_streams.Flowable solInt = null;
            evaluator_environments.Frame nextFrame = cframe;
            while( parser_sexpressions_compounds.Compound.nil != exp ) {
                if(( solInt = this.MatchDateAddYearsCallItem( exp.car, nextFrame, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if( solInt.isSingletonStream() ) {
                        nextFrame = (evaluator_environments.Frame)solInt.getHead();
                    }
                    else {
                        return solInt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals})); 
                    }
                }
                else {
                    return this.EndDateAddYearsCallSegment( exp, cframe, env, globals );
                };
            }
            
            return this.EndDateAddYearsCallSegment( exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Accepts any trailing element without binding.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallItem( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return cframe;
        }

        
		/// <summary>
		/// Returns the frame only when the operand list is exhausted.
		/// </summary>
		public evaluator_streams.Flowable EndDateAddYearsCallSegment( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( parser_sexpressions_compounds.Compound.nil == exp ) {
                return cframe;
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Parameter list check inside the &amp;call years form.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsCallParams( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDateAddYearsCallParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Requires three operands whose first is equalp to YyyyFormat; a different interval or
		/// length returns the empty stream so the body can try the time and month shapes.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddYearsCallParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            bool errorList;
            errorList = !(exp.Length() == 3);
            if( !errorList ) {
                if( !exp.car.equalp( (parser.sexpressions.Sexp)CachedLists.YyyyFormat ) ) {
                    return evaluator_streams.KStream.theEmptyStream; 
                }
                else {
                    // (exp = exp.cdr).car advances past the interval before reading, so Num
                    // receives the second operand and the next cdr reaches the date.
                    cframe = cframe.addBinding(new evaluator_environments.Binding(       
                    		SymbolCatalog.Num, (evaluator_streams.Flowable) (exp = exp.cdr).car) );
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new evaluator_environments.Binding(       
                    		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Parameter list check for the bare years shape.
		/// </summary>
		public evaluator_streams.Flowable MatchDateAddYearsParams( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindDateAddYearsParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Identical rule to BindDateAddYearsCallParams: three operands, first equalp to
		/// YyyyFormat, binding Num and Date.
		/// </summary>
		public evaluator_streams.Flowable BindDateAddYearsParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            bool errorList;
            errorList = !(exp.Length() == 3);
            if( !errorList ) {
                if( !exp.car.equalp( (parser.sexpressions.Sexp)CachedLists.YyyyFormat ) ) {
                    return evaluator_streams.KStream.theEmptyStream; 
                }
                else {
                    // The interval operand is not bound; the years case emits AddYearsName
                    // directly and never reads IntKeyword.
                    cframe = cframe.addBinding(new evaluator_environments.Binding(       
                    		SymbolCatalog.Num, (evaluator_streams.Flowable) (exp = exp.cdr).car) );
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new evaluator_environments.Binding(       
                    		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Single-argument rule for the date conversion form; the argument becomes Expression.
		/// </summary>
		public evaluator_streams.Flowable BindCDateArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_environments.Frame frame = evaluator_environments.PairFrame.nil;
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                frame = frame.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Expression, (evaluator_streams.Flowable) exp.car) );
                return frame;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
        }

        
		/// <summary>
		/// Entry point for the date conversion form.
		/// </summary>
		public evaluator_streams.Flowable EvaluateCDate( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.EvaluateCDateBody( env, globals ); 
        }

        
		/// <summary>
		/// Matches a single operand either as a bare parameter list or inside a &amp;call. The
		/// emitted call then depends on IsNumericDate: a numeric operand becomes DateFromOADate of
		/// the value forced to &amp;double, any other becomes CDateName of the value passed through
		/// ForceToScalar. An unmatched shape returns nil.
		/// </summary>
		public evaluator_streams.Flowable EvaluateCDateBody( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            parser.sexpressions.Sexp concrexpr = (parser.sexpressions.Sexp)env.lookupVariable(
            		SymbolCatalog.Expression).getHead();
            evaluator_streams.Flowable frameSol;
            evaluator_environments.Frame myframe = evaluator_environments.PairFrame.nil;
            if( ((frameSol = this.MatchCDateArgument( concrexpr, myframe, env, globals)) != 
            		evaluator_streams.KStream.theEmptyStream)) {
                env = env.adjoin((evaluator_environments.Frame)frameSol.getHead());
                // IsNumericDate returns Globals.TRUE or Globals.FALSE, so comparing its head with
                // FALSE selects the numeric branch.
                if( this.IsNumericDate( env, globals ).getHead() != evaluator.Globals.FALSE) {
                    return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot92 ?? (CachedLists.CompoundSlot92 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.DateFromOADate, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDouble).apply( (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil, (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
                }
                else {
                    return (evaluator_streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot93 ?? (CachedLists.CompoundSlot93 = new parser_sexpressions_compounds.Compound((parser.sexpressions.Sexp)CachedLists.CDateName, (parser_sexpressions_compounds.Compound) parser_sexpressions_compounds.Compound.nil)), (evaluator_streams.Flowable)null, globals ).crossCons( env.lookupVariable(SymbolCatalog.ForceToScalar).apply( env.lookupVariable(SymbolCatalog.Date).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ), (evaluator_streams.Flowable)null, globals ).crossCons( (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil ) ), (evaluator_streams.Flowable)null, globals );
                }
            }
            else {
                frameSol = evaluator_environments.PairFrame.nil;
                return (evaluator_streams.Flowable) parser_sexpressions_compounds.Compound.nil;
            };
        }

        
		/// <summary>
		/// Asks for the type of the Date operand by applying the_sexecuting(GetTypeSymbol,
		/// SymbolTableVar) to a one-element list holding Date, takes the head as a type, and
		/// reports TRUE only when MatchNumericType accepts it. Date must already be bound, so this
		/// runs after the match frame is adjoined.
		/// </summary>
		public evaluator_streams.Flowable IsNumericDate( evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            parser.sexpressions.Sexp conditionSol = ((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.MUtils.
            		the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply( 
            				env.lookupVariable(SymbolCatalog.Date).crossCons( 
            						(evaluator_streams.Flowable)parser_sexpressions_compounds.Compound.
            						nil ), (evaluator_streams.Flowable)null, globals )).getHead();
            evaluator_streams.Flowable frameSol;
            evaluator_environments.Frame myframe = evaluator_environments.PairFrame.nil;
            if( ((frameSol = this.MatchNumericType( conditionSol, evaluator_environments.PairFrame.nil, env, globals)) != evaluator_streams.KStream.theEmptyStream)) {
                return evaluator.Globals.TRUE;
            }
            else {
                frameSol = evaluator_environments.PairFrame.nil;
                return evaluator.Globals.FALSE;
            }
        }

        
		/// <summary>
		/// Succeeds with cframe when AMHelper.isType accepts expr as VbNumericType; otherwise
		/// returns the empty stream.
		/// </summary>
		public evaluator_streams.Flowable MatchNumericType( parser.sexpressions.Sexp expr, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericType, expr, env, globals) ) {
                return evaluator_streams.KStream.theEmptyStream; 
            }
            return cframe;
        }

        
		/// <summary>
		/// Interleaves the bare one-operand parameter list with the &amp;call form deferred through
		/// promise label 2, as the other call-accepting matchers do.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateArgument( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_environments.Frame baseFrame = cframe;
            evaluator_streams.Flowable solBa = null;
            solBa = this.MatchCDateDirectParams( exp, cframe, env, globals);
            return (evaluator_streams.Flowable) solBa.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, baseFrame, env, globals}) );
        }

        
		/// <summary>
		/// Target of promise label 2.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallDelayed( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchCDateCall( exp, cframe, env, globals ); 
        }

        
		/// <summary>
		/// Accepts only an AmpCall-headed expression.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCall( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpCall)) != null ) {
                return (evaluator_streams.Flowable)this.MatchCDateCallArguments( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Skips the callee, requires the one-operand parameter list as the second element, and
		/// hands the remaining operands to the tail through flatmap label 1; fewer than two
		/// operands fails.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallArguments( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            evaluator_streams.Flowable localParameter;
            bool errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                exp = exp.cdr;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            };
            errorList = parser_sexpressions_compounds.Compound.nil == exp;
            if( !errorList ) {
                localParameter = (evaluator_streams.Flowable) this.MatchCDateCallParams( exp.car, cframe, env, globals );
                return localParameter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals})); 
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Starts the segment walk with iseg equal to exp.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallTail( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return (evaluator_streams.Flowable) this.MatchCDateCallSegment( exp, exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Same operand walk as the other call segments, resuming through flatmap label 0 when an
		/// item yields several frames.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallSegment( parser_sexpressions_compounds.Compound exp, 
			parser_sexpressions_compounds.Compound iseg, evaluator_environments.Frame cframe, 
			evaluator_environments.Environment env, evaluator.Globals globals ) {
            evaluator_streams.Flowable solInt = null;
            evaluator_environments.Frame nextFrame = cframe;
            while( parser_sexpressions_compounds.Compound.nil != exp ) {
                if(( solInt = this.MatchCDateCallItem( exp.car, nextFrame, env, globals)) != evaluator_streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if( solInt.isSingletonStream() ) {
                        nextFrame = (evaluator_environments.Frame)solInt.getHead();
                    }
                    else {
                        return solInt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals})); 
                    }
                }
                else {
                    return this.EndCDateCallSegment( exp, cframe, env, globals );
                };
            }
            
            return this.EndCDateCallSegment( exp, cframe, env, globals );
        }

        
		/// <summary>
		/// Accepts any trailing element without binding.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallItem( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            return cframe;
        }

        
		/// <summary>
		/// Returns the frame only when no operand is left.
		/// </summary>
		public evaluator_streams.Flowable EndCDateCallSegment( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( parser_sexpressions_compounds.Compound.nil == exp ) {
                return cframe;
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Parameter list check inside the &amp;call conversion form.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateCallParams( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindCDateCallParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Accepts exactly one operand and binds it to Date.
		/// </summary>
		public evaluator_streams.Flowable BindCDateCallParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                return cframe;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Parameter list check for the bare conversion form.
		/// </summary>
		public evaluator_streams.Flowable MatchCDateDirectParams( parser.sexpressions.Sexp exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(       
            		exp, SymbolCatalog.AmpParamList)) != null ) {
                return (evaluator_streams.Flowable)this.BindCDateDirectParams( ((parser_sexpressions_compounds.Compound)exp).cdr, cframe, env, globals );
            }
            else { return (evaluator_streams.Flowable) evaluator_streams.KStream.theEmptyStream; }
        }

        
		/// <summary>
		/// Exactly one operand, bound to Date; (&amp;paramlist x) binds Date=x, while () or two
		/// operands fail.
		/// </summary>
		public evaluator_streams.Flowable BindCDateDirectParams( parser_sexpressions_compounds.Compound exp, 
			evaluator_environments.Frame cframe, evaluator_environments.Environment env, 
			evaluator.Globals globals ) {
            if( !(parser_sexpressions_compounds.Compound.nil == exp || exp.cdr != parser_sexpressions_compounds.Compound.nil) ) {
                cframe = cframe.addBinding(new evaluator_environments.Binding(       
                		SymbolCatalog.Date, (evaluator_streams.Flowable) exp.car) );
                return cframe;
            }
            else {
                return evaluator_streams.KStream.theEmptyStream; 
            }
        }

        
		/// <summary>
		/// Continuation dispatcher for every label registered in this class. Promise labels 23, 16,
		/// 15, 14, 5 and 2 unpack a four-element state of expression, base frame, environment and
		/// globals and ignore arg. Function labels receive the current stream element as arg,
		/// usually a frame and for 18, 12, 10, 8 and 6 a method name, plus the state packed at
		/// registration. Each state array must be cast back in exactly the order it was built; an
		/// unknown label returns null.
		/// </summary>
		public override evaluator_streams.Flowable call ( int label, object[] state, 
  			parser_sexpressions.Sexp arg ) {
  			evaluator_streams.Flowable result = null;
  			switch(label) {
  				// Deferred &call branch of the four-operand date part match.
  				case 23: result = (evaluator_streams.Flowable)this.
  					MatchDatePartCallDelayed(
  				(parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Continues after the &call parameter match: state holds the remaining operands,
  				// env and globals, and arg is the frame.
  				case 22: result = (evaluator_streams.Flowable)this.
  					MatchDatePartCallTail(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Resumes a date part segment walk for one of several frames; state[1] is the
  				// original segment start.
  				case 21: result = (evaluator_streams.Flowable)this.
  					MatchDatePartCallSegment(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Binds the month form's number and date onto the frame that matched the interval.
  				case 20: result = (evaluator_streams.Flowable)this.
  					BindDateAddMonthsOperands(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Leads from the month character match to binding IntervalMethod.
  				case 19: result = (evaluator_streams.Flowable)this.
  					MapMonthIntervalDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// arg is the method name and state[0] the frame to extend.
  				case 18: result = (evaluator_streams.Flowable)this.
  					BindMonthIntervalMethod(
  				arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Binds the time form's number and date onto the frame that matched the interval.
  				case 17: result = (evaluator_streams.Flowable)this.
  					BindDateAddTimeOperands(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Tries the hour character and defers the minute check through label 15, so the
  				// time chain unfolds lazily one interval kind at a time.
  				case 16: result = (evaluator_streams.Flowable)this.
  					MatchHourIntervalDelayed(
  				(parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[]{(parser.sexpressions.Sexp)state[0], (evaluator_environments.Frame)state[1], (evaluator_environments.Environment)state[2], (evaluator.Globals)state[3]}) );
  		break;
  				// Tries the minute character and defers the seconds check through label 14.
  				case 15: result = (evaluator_streams.Flowable)this.
  					MatchMinuteIntervalDelayed(
  				(parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[]{(parser.sexpressions.Sexp)state[0], (evaluator_environments.Frame)state[1], (evaluator_environments.Environment)state[2], (evaluator.Globals)state[3]}) );
  		break;
  				// Last link of the time chain, with no further promise.
  				case 14: result = (evaluator_streams.Flowable)this.
  					MatchSecondIntervalDelayed(
  				(parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Leads from the seconds character match to binding IntervalMethod.
  				case 13: result = (evaluator_streams.Flowable)this.
  					MapSecondIntervalDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Binds IntervalMethod to the seconds method name in arg.
  				case 12: result = (evaluator_streams.Flowable)this.
  					BindSecondIntervalMethod(
  				arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Leads from the minutes character match to binding IntervalMethod.
  				case 11: result = (evaluator_streams.Flowable)this.
  					MapMinuteIntervalDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Binds IntervalMethod to the minutes method name in arg.
  				case 10: result = (evaluator_streams.Flowable)this.
  					BindMinuteIntervalMethod(
  				arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Leads from the hours character match to binding IntervalMethod.
  				case 9: result = (evaluator_streams.Flowable)this.
  					MapHourIntervalDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Binds IntervalMethod to the hours method name in arg.
  				case 8: result = (evaluator_streams.Flowable)this.
  					BindHourIntervalMethod(
  				arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Leads from the days character match to binding IntervalMethod.
  				case 7: result = (evaluator_streams.Flowable)this.
  					MapDayIntervalDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Binds IntervalMethod to the days method name in arg.
  				case 6: result = (evaluator_streams.Flowable)this.
  					BindDayIntervalMethod(
  				arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Deferred &call branch of the years match.
  				case 5: result = (evaluator_streams.Flowable)this.
  					MatchDateAddYearsCallDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Continues after the years &call parameter match with the trailing operands.
  				case 4: result = (evaluator_streams.Flowable)this.
  					MatchDateAddYearsCallTail(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Resumes a years segment walk for one of several frames.
  				case 3: result = (evaluator_streams.Flowable)this.
  					MatchDateAddYearsCallSegment(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Deferred &call branch of the conversion match.
  				case 2: result = (evaluator_streams.Flowable)this.
  					MatchCDateCallDelayed(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  				// Continues after the conversion &call parameter match with the trailing operands.
  				case 1: result = (evaluator_streams.Flowable)this.
  					MatchCDateCallTail(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
  		break;
  				// Resumes a conversion segment walk for one of several frames.
  				case 0: result = (evaluator_streams.Flowable)this.
  					MatchCDateCallSegment(
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
  				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
  				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
  				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
  				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
  		break;
  			}
  			return result;
  		}
		#endregion
		
		#region Получение Значений
		/// <summary>
		/// Selects the form apply runs: 3 date part, 2 date difference, 1 date add, 0 conversion.
		/// It is set by the constructor and copied by getcopy.
		/// </summary>
		public int closureid=0;

		#region Конструкторы
		/// <summary>
		/// The environment goes to the ClosureAtom base; globals is not stored, so each apply call
		/// supplies its own.
		/// </summary>
		public MaximumGoal( int cid, evaluator_environments.Environment env, evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		#endregion

		/// <summary>
		/// Binds the single argument for the form chosen by closureid and evaluates it in the
		/// closure environment extended with that binding. When the argument list does not have
		/// exactly one element, the result depends on exp: the CallXOperator symbol gives the empty
		/// stream, any other symbol is returned unchanged, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override evaluator_streams.Flowable apply( parser_sexpressions_compounds.Compound args, evaluator_streams.Flowable exp, evaluator.Globals globals ) {
			evaluator_streams.Flowable whatevah = null;
			evaluator_streams.Flowable sol = null;
			
			bool errorList;		
			switch( closureid ) {
				case 3:
					// A rejected argument list leaves sol as the empty stream, which both the
					// local check and the fallback after the switch test.
					sol = this.BindDatePartArguments( args, env, globals );
					errorList = sol == evaluator_streams.KStream.theEmptyStream;
					if( !errorList )
					{
						// The binding frame is adjoined onto the closure environment, not onto a
						// caller environment, so Expression is visible only inside this
						// evaluation.
						whatevah = this.EvaluateDatePart( env.adjoin( (evaluator_environments.Frame)sol.getHead() ), globals );
					};
					break;
				case 2:
					sol = this.BindDateDiffArguments( args, env, globals );
					errorList = sol == evaluator_streams.KStream.theEmptyStream;
					if( !errorList )
					{
						whatevah = this.EvaluateDateDiff( env.adjoin( (evaluator_environments.Frame)sol.getHead() ), globals );
					};
					break;
				case 1:
					sol = this.BindDateAddArguments( args, env, globals );
					errorList = sol == evaluator_streams.KStream.theEmptyStream;
					if( !errorList )
					{
						whatevah = this.EvaluateDateAdd( env.adjoin( (evaluator_environments.Frame)sol.getHead() ), globals );
					};
					break;
				case 0:
					sol = this.BindCDateArguments( args, env, globals );
					errorList = sol == evaluator_streams.KStream.theEmptyStream;
					if( !errorList )
					{
						whatevah = this.EvaluateCDate( env.adjoin( (evaluator_environments.Frame)sol.getHead() ), globals );
					};
					break;
			}// end switch
			// Rechecks sol after the switch so every form shares one fallback for a rejected
			// argument list.
			errorList = sol == evaluator_streams.KStream.theEmptyStream;
			if( errorList )
			{
				// Reference comparison with the CallXOperator symbol.
				errorList = exp == SymbolCatalog.CallXOperator;
				if( errorList )
				{
					whatevah = evaluator_streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is passed back as the result in place of a rewrite.
					errorList = exp is parser_sexpressions_atoms.SymbolAtom;
					if( errorList )
					{
						whatevah = exp;
					}
					else {
						//Неизвестное выражение.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
							exp
						);
					}
				}
			}
			// After a successful bind this is the rewritten expression returned by the form's
			// Evaluate method.
			return whatevah;
		}
		#endregion
		
		#region Расширенные Методы
		/// <summary>
		/// Copies the closure for a new environment while keeping closureid, so the copy runs the
		/// same form; null for globals does not matter because the constructor does not read it.
		/// </summary>
		public override parser_sexpressions_atoms.ClosureAtom getcopy( evaluator_environments.Environment env ) {
			return new MaximumGoal( closureid, env, null );
		}
		#endregion
	}

	#endregion

}
