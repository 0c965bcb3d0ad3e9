/*
 * Implements four pattern-rewrite closures over parsed s-expression lists, and apply picks one by
 * the closure id. Each rewrite first matches the argument list. It adds one binding per recognised
 * position to a fresh frame and yields that frame as a stream, or the shared empty stream on a
 * mismatch. Nested element checks hand off through GenericInternalFunction and GenericPromise
 * continuations, each built with this object, a label and a captured state array that call
 * dispatches on. On a match, the frame is adjoined to the closure's environment, and a builder
 * method looks the bound names back up to assemble and apply the replacement form.
 */
namespace Zenletia.VBUpgrade.PatternMatching4 {
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
    /// <summary>
    /// Beyond the base closure, the class keeps only closureid. That id selects the matcher and
    /// builder pair in apply, and getcopy carries it over when the closure is rebound to another
    /// environment.
    /// </summary>
    [System.Serializable()]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Matcher for closure id 3, for a twelve-element list. The first two elements are bound to
		/// Attributes and IsActivexQuery. The third must be the ConstructorKeyword functor applied
		/// to FormKey or AtFormKey. Exactly nine elements must follow. The first two are bound
		/// eagerly, the third is checked by EvaluateThenContinue, and the rest goes to
		/// BindNineFields through continuation label 4 for every frame that check yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty pair frame. Each addBinding result replaces cframe, so
			// bindings accumulate in the order the elements are consumed.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ( !(exp == Compound.nil) )
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				// A list with no elements cannot supply Attributes, so the whole match fails at
				// once; the same holds for each missing element below.
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				// Yields the frames in which the third element matched, each already carrying
				// ObjectType bound to that element.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = EvaluateThenContinue(exp.car, cframe, env, globals);
				
				
				// State layout read back by call label 4: the unconsumed tail (nine elements when
				// the form is complete), then the environment, then globals. The frame itself is
				// not stored, because call receives each yielded frame as its arg.
				object[] lnot = new object[3];
				
				int message = 4;
				object[] list = lnot;
				lnot[0] = exp.cdr;
				lnot[1] = env;
				lnot[2] = globals;
				
				// flatmap runs label 4 on each frame from the third-element check and collects the
				// frames BindNineFields returns for them.
				return flowable.flatmap(new GenericInternalFunction(this, message, list));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4 body. It succeeds only when exactly nine elements remain. It binds them in order
		/// to Name, DataBindings, ObjectsList, Propertiessettingsstatements, Declarations, Options,
		/// OldType, OldTypeCompleteName and Modifier on top of the incoming frame. A tail of eight
		/// or ten elements yields the empty stream, so the whole form must have exactly twelve
		/// elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNineFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 9 )
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifier, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				// A Frame is returned directly as this branch's Flowable. apply and call label 5
				// later cast the head of such streams back to Frame.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the alternative functor checks on the third element. Then, through continuation
		/// label 3, it adds an ObjectType binding holding the unchanged element to every frame they
		/// yield. The original element is captured in the state array, since the checks reassign
		/// only their own parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			output = InterleaveEvaluation(exp, cframe, env, globals);
			
			object[] func1Value = new object[3];
			
			
			int message = 3;
			object[] list = func1Value;
			func1Value[0] = exp;
			func1Value[1] = env;
			func1Value[2] = globals;
			
			return output.flatmap(new GenericInternalFunction(this, message, list));
		}
		
		/// <summary>
		/// Label 3 body. It binds ObjectType to the whole matched element, for example the complete
		/// constructor form rather than its FormKey argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectType, exp)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
			
			return cframe;
		}
		
		/// <summary>
		/// Tries the FormKey shape eagerly and defers the AtFormKey shape behind a GenericPromise
		/// with label 2, merging both result streams with interleave. The incoming frame is
		/// captured in f, so the deferred check extends the same frame the eager one started from.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			output = CheckFunctorTail(exp, cframe, env, globals);
			
			// Label 2 state layout: element, frame, environment, globals, in the positional order
			// EvaluateForm expects when call unpacks it.
			object[] func0Value = new object[4];
			
			
			int message = 2;
			object[] list = func0Value;
			func0Value[0] = exp;
			func0Value[1] = f;
			func0Value[2] = env;
			func0Value[3] = globals;
			
			return output.interleave(new GenericPromise(this, message, list));
		}
		
		/// <summary>
		/// Deferred alternative reached from call label 2; it delegates to the AtFormKey check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  EvaluateFunctorArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Goes on only when WfeHelper returns non-null for the ConstructorKeyword functor. That
		/// result is then cast to a compound, and only its cdr, the argument list, is inspected
		/// further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (   (exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) !=  null)
			{
				return ValidateEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for an argument list of exactly one element that is equalp to AtFormKey,
		/// and then returns the frame unchanged. An empty list, a list of two or more, or a
		/// different single argument gives the empty stream. For example, (AtFormKey) passes while
		/// (AtFormKey x) fails on the cdr test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (  !((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(SexpressionConstants.AtFormKey))  )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Eager counterpart of EvaluateFunctorArguments: the same ConstructorKeyword functor test,
		/// but the single argument must be FormKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (   (exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) !=  null)
			{
				return ValidateNilTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-argument rule as ValidateEmptyTail, compared against FormKey. The frame passes
		/// through untouched, so this check binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (  !((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(SexpressionConstants.FormKey))  )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for closure id 3. It reads the matched values back from env and calls the
		/// function bound to WfcObjectArrowKeyword with one twelve-element argument list. The third
		/// slot is not the matched ObjectType but the result of applying the ConstructorKeyword
		/// function to a list holding FormTypeName, so FormKey and AtFormKey inputs get the same
		/// constructor there. env is the closure environment adjoined with a frame from
		/// ApplyBindingForm, as apply and call label 5 arrange.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGeneratedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = env.lookupVariable(SymbolCatalog.WfcObjectArrowKeyword);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o1 = env.lookupVariable(SymbolCatalog.Attributes);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o2 = env.lookupVariable(SymbolCatalog.IsActivexQuery);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lnot;
			// The one-element argument list is built on first use and cached in a static holder,
			// so later calls reuse the same Compound instance.
			if (SexpressionConstants.CompoundHolder56 !=  null)
			{
				lnot = SexpressionConstants.CompoundHolder56;
			}
			else
			{
				lnot = new Compound(SexpressionConstants.FormTypeName, Compound.nil);
				SexpressionConstants.CompoundHolder56 = lnot;
			}
			
			// crossCons chains from the innermost element outward. The list order is Attributes,
			// IsActivexQuery, constructor result, Name, DataBindings, ObjectsList,
			// Propertiessettingsstatements, Declarations, Options, OldType, OldTypeCompleteName,
			// Modifier, ending in nil.
			return o.apply(o1.crossCons(o2.crossCons(apply.apply(lnot, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.DataBindings).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.Declarations).crossCons(env.lookupVariable(SymbolCatalog.Options).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Modifier).crossCons(Compound.nil)))))))))))), null, globals);
		}
		/// <summary>
		/// Matcher for closure id 2, also over twelve elements. It binds Attributes and
		/// IsActivexQuery, then a third element to ObjectType, then Name, DataBindings,
		/// ObjectsList, Propertiessettingsstatements, Declarations and Options. The tenth element
		/// must be the AmpersandType functor applied to UserControlKey, and exactly two more must
		/// follow. The first nine are handled eagerly; the tenth and the tail go through
		/// CheckSecondFunctor and continuation label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = PairFrame.nil;
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				// Negated check: the match continues only when the third element is not the
				// ConstructorKeyword form applied to UserControlTypeName. If that test yields
				// anything, the whole match returns the empty stream, so a form that already has
				// that constructor in its third slot is rejected.
				if (  !(EvaluateFirstFunctor(exp.car, cframe1, env, globals) == KStream.theEmptyStream)  )
				{
					return KStream.theEmptyStream;
				}
				
				
				// After the negative test, ObjectType is bound to the raw third element. The test
				// only returned cframe1 or the empty stream, so it added nothing to the frame.
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectType, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ( !(exp == Compound.nil) )
			{
				// The tenth element is the OldType position. Instead of binding it, the check
				// requires the AmpersandType form with UserControlKey and yields the frame
				// unchanged on success.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = CheckSecondFunctor(exp.car, cframe1, env, globals);
				
				// Label 0 state: the tail after the tenth element, the environment and globals.
				// BindTwoValues receives each yielded frame as arg.
				object[] func6Value = new object[3];
				
				
				int message = 0;
				object[] list = func6Value;
				func6Value[0] = exp.cdr;
				func6Value[1] = env;
				func6Value[2] = globals;
				
				return flowable.flatmap(new GenericInternalFunction(this, message, list));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 body. It requires exactly two remaining elements and binds them to
		/// OldTypeCompleteName and Modifier. For a twelve-element form the tail after the tenth
		/// element has length two; forms of eleven or thirteen elements end in the empty stream
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				
				exp = exp.cdr;
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifier, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the tenth element for the AmpersandType functor before validating its argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (   (exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandType)) !=  null)
			{
				return ValidateSecondTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only a single argument that is equalp to UserControlKey, leaving the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (  !((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(SexpressionConstants.UserControlKey))  )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Functor test that BindFrameAndContinue uses negatively: the ConstructorKeyword functor
		/// with one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (   (exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) !=  null)
			{
				return ValidateFirstTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for the single argument UserControlTypeName; success here makes the outer
		/// match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (  !((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(SexpressionConstants.UserControlTypeName))  )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for closure id 2. It uses the same twelve-slot list and target function as
		/// ApplyGeneratedForm, with two slots rebuilt. The third slot is the ConstructorKeyword
		/// function applied to (UserControlTypeName), and the tenth is the AmpersandType function
		/// applied to (UserControlKey). The matched ObjectType binding is not placed in the output.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFrameSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = env.lookupVariable(SymbolCatalog.WfcObjectArrowKeyword);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o1 = env.lookupVariable(SymbolCatalog.Attributes);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o2 = env.lookupVariable(SymbolCatalog.IsActivexQuery);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lnot;
			// Cached in its own static slot, separate from the FormTypeName list used by
			// ApplyGeneratedForm.
			if (SexpressionConstants.CompoundHolder54 !=  null)
			{
				lnot = SexpressionConstants.CompoundHolder54;
			}
			else
			{
				lnot = new Compound(SexpressionConstants.UserControlTypeName, Compound.nil);
				SexpressionConstants.CompoundHolder54 = lnot;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampersand = env.lookupVariable(SymbolCatalog.AmpersandType);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ampersandArgs;
			// Second cached argument list, held in a separate static slot from the one above.
			if (SexpressionConstants.CompoundHolder53 !=  null)
			{
				ampersandArgs = SexpressionConstants.CompoundHolder53;
			}
			else
			{
				ampersandArgs = new Compound(SexpressionConstants.UserControlKey, Compound.nil);
				SexpressionConstants.CompoundHolder53 = ampersandArgs;
			}
			
			// The ampersand result takes the tenth position, between Options and
			// OldTypeCompleteName; otherwise the order matches ApplyGeneratedForm.
			return o.apply(o1.crossCons(o2.crossCons(apply.apply(lnot, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.DataBindings).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.Declarations).crossCons(env.lookupVariable(SymbolCatalog.Options).crossCons(ampersand.apply(ampersandArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Modifier).crossCons(Compound.nil)))))))))))), null, globals);
		}
		/// <summary>
		/// Matcher for closure id 1. It accepts exactly one argument and binds it to Expression;
		/// zero or two-plus arguments give the empty stream. The element itself is not inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe17 = PairFrame.nil;
			if (  !((exp == Compound.nil) || !(exp.cdr == Compound.nil))  )
			{
				cframe17 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe17.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				return cframe17;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for closure id 1. It threads Expression through four nested calls, innermost
		/// first, each given a three-element list. First Changeprevioussubdecl gets
		/// (MdiFormInitializeName, MdiFormInitializeRenamedName, Expression). Then
		/// Changepreviouscallsfromto gets (MdiFormInitializeName, MdiFormInitializeAltName,
		/// previous result). Then Changeprevioussubdecl and Changepreviouscallsfromto each get
		/// (MdiFormTerminateName, MdiFormTerminateRenamedName, previous result). The Initialize
		/// pair uses two different second names, while the Terminate pair shares one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Changepreviouscallsfromto).apply(SexpressionConstants.MdiFormTerminateName.crossCons(SexpressionConstants.MdiFormTerminateRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Changeprevioussubdecl).apply(SexpressionConstants.MdiFormTerminateName.crossCons(SexpressionConstants.MdiFormTerminateRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Changepreviouscallsfromto).apply(SexpressionConstants.MdiFormInitializeName.crossCons(SexpressionConstants.MdiFormInitializeAltName.crossCons(env.lookupVariable(SymbolCatalog.Changeprevioussubdecl).apply(SexpressionConstants.MdiFormInitializeName.crossCons(SexpressionConstants.MdiFormInitializeRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for closure id 0, with the same shape as BindSingleSymbol: one argument bound to
		/// Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe19 = PairFrame.nil;
			if (  !((exp == Compound.nil) || !(exp.cdr == Compound.nil))  )
			{
				cframe19 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe19.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car)) as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
				return cframe19;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for closure id 0. It runs the same four-call chain as ApplyNestedCons with the
		/// Form names instead of the MdiForm names. FormInitializeRenamedName goes to
		/// Changeprevioussubdecl and FormInitializeAltName to Changepreviouscallsfromto, while both
		/// Terminate calls use FormTerminateRenamedName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedConsAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Changepreviouscallsfromto).apply(SexpressionConstants.FormTerminateName.crossCons(SexpressionConstants.FormTerminateRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Changeprevioussubdecl).apply(SexpressionConstants.FormTerminateName.crossCons(SexpressionConstants.FormTerminateRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Changepreviouscallsfromto).apply(SexpressionConstants.FormInitializeName.crossCons(SexpressionConstants.FormInitializeAltName.crossCons(env.lookupVariable(SymbolCatalog.Changeprevioussubdecl).apply(SexpressionConstants.FormInitializeName.crossCons(SexpressionConstants.FormInitializeRenamedName.crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher. Labels 0, 3 and 4 extend the frame passed as arg, using the
		/// rest of their inputs from state. Label 2 runs the deferred AtFormKey check entirely from
		/// its captured state. Labels 1 and 5 adjoin the head of arg as a frame to the closure
		/// environment and run a builder with the globals in state[0]. An unknown label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
			switch (label)
			{
			case 5:
			{
				// addjoinresult is a static field on InternalFunction. It is written and read back
				// at once, so the builder receives the environment extended with this frame only.
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				
				flowable1 = ApplyGeneratedForm(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 4:
			{
				flowable1 = BindNineFields((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 3:
			{
				flowable1 = BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 2:
			{
				flowable1 = EvaluateForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			case 1:
			{
				// Same adjoin-then-build sequence as label 5, but runs the closure id 2 builder.
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				
				flowable1 = ApplyFrameSequence(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 0:
			{
				flowable1 = BindTwoValues((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			}
			
			return flowable1;
		}
		
		/// <summary>
		/// Selects which matcher and builder pair apply runs; the constructor sets it from cid.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base closure, and cid is kept in closureid.
		/// </summary>
		public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args and, on a match, the matching builder. The exp
		/// parameter acts as a mode. When it is the Callxoperator symbol, ids 3 and 2 follow every
		/// matched frame through flatmap labels 5 and 1, and a failed match yields the empty
		/// stream. Otherwise only the first frame is used, and a failed match returns exp if it is
		/// a SymbolAtom or throws OutOfTheLanguageException. Ids 1 and 0 always use just the head
		/// frame on success.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe22 = null;
			switch (closureid)
			{
			case 3:
				cframe22 = ApplyBindingForm(args, env, globals);
				if (  !(cframe22 == KStream.theEmptyStream)  )
				{
					if (  !(exp == SymbolCatalog.Callxoperator)  )
					{
						// Outside Callxoperator mode, only the head of the matcher's stream
						// becomes the frame, so later alternatives are not explored.
						output = ApplyGeneratedForm((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe22.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = cframe22;
						
						// Label 5 state holds only globals; call takes the environment from the
						// closure's own env field.
						object[] list2 = new object[1];
						
						
						int message = 5;
						object[] list = list2;
						list2[0] = globals;
						
						output = flowable.flatmap(new GenericInternalFunction(this, message, list));
					}
				}
				break;
			case 2:
				cframe22 = BindFrameAndContinue(args, env, globals);
				if (  !(cframe22 == KStream.theEmptyStream)  )
				{
					if (  !(exp == SymbolCatalog.Callxoperator)  )
					{
						output = ApplyFrameSequence((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe22.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = cframe22;
						
						object[] list4 = new object[1];
						
						
						int message = 1;
						object[] list = list4;
						list4[0] = globals;
						
						output = flowable.flatmap(new GenericInternalFunction(this, message, list));
					}
				}
				break;
			case 1:
				cframe22 = BindSingleSymbol(args, env, globals);
				if (  !(cframe22 == KStream.theEmptyStream)  )
				{
					output = ApplyNestedCons((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe22.getHead()), globals);
				}
				break;
			case 0:
				cframe22 = BindSingleSymbolTail(args, env, globals);
				if (  !(cframe22 == KStream.theEmptyStream)  )
				{
					output = ApplyNestedConsAlt((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe22.getHead()), globals);
				}
				break;
			}
			// Shared failure handling for all four ids. It is reached only when the matcher
			// returned the empty stream, since the builders never reassign cframe22.
			if (  cframe22 == KStream.theEmptyStream  )
			{
				if (  exp == SymbolCatalog.Callxoperator  )
				{
					output = KStream.theEmptyStream;
				}
				else
				{
					// Outside Callxoperator mode, a failed match on a symbol returns that symbol
					// unchanged; any other non-matching value raises the exception.
					if (  exp is SymbolAtom  )
					{
						output = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return output;
		}
		/// <summary>
		/// Rebinds the same pattern, by closureid, to another environment. globals is passed as
		/// null, and the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
	}
}
