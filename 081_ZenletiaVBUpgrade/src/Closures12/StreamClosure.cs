/*
 * Runs four closure bodies from one ClosureAtom, chosen by closureid. Each body takes exactly one
 * expression argument, pattern-matches it, and builds a new s-expression call tree by applying
 * operators looked up in the environment. apply binds the argument. The body then matches it
 * either as a (ParamListType ...) form or, through a GenericPromise, as a (CallType x
 * (ParamListType ...) ...) form, and adjoins the head frame of that match stream to the
 * environment before building the result. Promises and stream continuations carry a numeric label
 * and a state array, and call maps each label back to the method that resumes the match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures12
{
	/// <summary>
	/// Each instance runs one body: closureid 0 is Space, 1 DateText, 2 DateString, 3 RepeatChar.
	/// The env inherited from ClosureAtom is the environment that apply extends with the argument
	/// frame.
	/// </summary>
	[Serializable]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Read only by apply's switch; values outside 0–3 match no case there.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not stored; the body methods receive globals from their caller
		/// instead.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a deferred or continued match: each label names one method, state holds the
		/// arguments saved when the GenericPromise or GenericInternalFunction was created, and arg
		/// is the frame the stream passes in.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable acc = null;
			switch (label)
			{
				// Labels 9–11 resume RepeatChar. 11 comes from RepeatCharMatchArgs with state
				// {exp, frame, env, globals}. 10 comes from the flatmap in RepeatCharMatchCallArgs
				// with state {rest, env, globals}. 9 comes from RepeatCharMatchSegment with state
				// {rest, segment, env, globals}. For labels 10 and 9, arg is the frame produced
				// upstream.
				case 11:
					acc = RepeatCharMatchArgsDeferred((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 10:
					acc = RepeatCharMatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					acc = RepeatCharMatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				// Labels 6–8 resume DateString, with the same state layouts as labels 9–11.
				case 8:
					acc = DateStringMatchArgsDeferred((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 7:
					acc = DateStringMatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					acc = DateStringMatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				// Labels 3–5 resume DateText, with the same state layouts.
				case 5:
					acc = DateTextMatchArgsDeferred((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					acc = DateTextMatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					acc = DateTextMatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				// Labels 0–2 resume Space, with the same state layouts.
				case 2:
					acc = SpaceMatchArgsDeferred((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					acc = SpaceMatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					acc = SpaceMatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			// An unknown label leaves acc null.
			return acc;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds to the given environment. Passing null globals loses
		/// nothing, because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Binds args into a fresh frame, runs the selected body in env extended by that frame, and
		/// handles a failed bind according to exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable acc = null;
			Flowable tupdate = null;
			switch (closureid)
			{
				case 3:
					tupdate = RepeatCharBindArgs(args, env, globals);
					// Compared by reference against the shared empty stream. Any other result is a
					// frame whose head is adjoined to env.
					if (tupdate !=  KStream.theEmptyStream)
					{
						acc = RepeatCharEvaluate(env.adjoin((Frame) tupdate.getHead()), globals);
					}
                    
					break;
				
				case 2:
					tupdate = DateStringBindArgs(args, env, globals);
					if (tupdate !=  KStream.theEmptyStream)
					{
						acc = DateStringEvaluate(env.adjoin((Frame) tupdate.getHead()), globals);
					}
                    
					break;
				
				case 1:
					tupdate = DateTextBindArgs(args, env, globals);
					if (tupdate !=  KStream.theEmptyStream)
					{
						acc = DateTextEvaluate(env.adjoin((Frame) tupdate.getHead()), globals);
					}
                    
					break;
				
				case 0:
					tupdate = SpaceBindArgs(args, env, globals);
					if (tupdate !=  KStream.theEmptyStream)
					{
						acc = SpaceEvaluate(env.adjoin((Frame) tupdate.getHead()), globals);
					}
                    
					break;
			}
			// Runs only when the bind rejected the arguments. A closureid outside 0–3 leaves
			// tupdate null, skips this block, and returns null.
			if (tupdate ==  KStream.theEmptyStream)
			{
				// When exp is CallXOperator, failure is reported as an empty result stream rather
				// than an error.
				if (exp ==  SymbolCatalog.CallXOperator)
				{
					acc =  KStream.theEmptyStream;
				}
				else
				{
					// A symbol given as exp is returned unchanged as the result.
					if (exp is  SymbolAtom)
					{
						acc = exp;
					}
					else
					{
						{
							// Any other exp on a failed bind is rejected with
							// OutOfTheLanguageException carrying that exp.
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
			}
            
			return acc;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Expression. For example, (e) gives the
		/// frame {Expression: e}, while () or (e f) gives the empty stream. The frame itself is
		/// returned as the Flowable, and apply takes its head.
		/// </summary>
		public Flowable RepeatCharBindArgs(Compound exp, Environment env, Globals globals)
		{

			Frame nframe =  PairFrame.nil;
			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				nframe = nframe.addBinding(new  Binding(SymbolCatalog.Expression, exp.car));
				return nframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Only forwards to RepeatCharBody.
		/// </summary>
		public Flowable RepeatCharEvaluate(Environment env, Globals globals)
		{
			return RepeatCharBody(env, globals);
		}
		
		/// <summary>
		/// Matches the bound expression, then builds a call to GenerateStringMappingFunction on the
		/// matched Number and Character. If nothing matches, it returns Compound.nil.
		/// </summary>
		public Flowable RepeatCharBody(Environment env, Globals globals)
		{
			// lookupVariable yields a stream, and its head is the single argument bound by
			// RepeatCharBindArgs.
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			// Matching starts from an empty frame, so only the Number and Character bindings made
			// by the match are adjoined.
			if ((tmpframe = RepeatCharMatchArgs(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				// The argument list is built by crossCons onto nil, giving (Number Character) in
				// that order.
				return env.lookupVariable(SymbolCatalog.GenerateStringMappingFunction).apply(env.lookupVariable(SymbolCatalog.Number).crossCons(env.lookupVariable(SymbolCatalog.Character).crossCons( Compound.nil)), null, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				// A failed match yields the empty list, not the empty stream, so apply passes it
				// back as an ordinary result.
				return (Flowable) Compound.nil;
			}

		}
		
		/// <summary>
		/// Produces the stream of frames from the direct param-list form, interleaved with the call
		/// form. The call form is wrapped in a GenericPromise with label 11, so its matching runs
		/// through call() when the promise is invoked. Body uses only the head of the resulting
		/// stream.
		/// </summary>
		public Flowable RepeatCharMatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame acc = cframe;
			Flowable ans = null;
			ans = RepeatCharMatchParamList(exp, cframe, env, globals);
			return ans.interleave(new  GenericPromise(this, 11, new object[]{ exp, acc, env, globals})) ;
		}
		
		/// <summary>
		/// Reached only through call() with label 11.
		/// </summary>
		public Flowable RepeatCharMatchArgsDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return RepeatCharMatchCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp has CallType as its head. On success,
		/// the head is dropped with cdr before the arguments are matched.
		/// </summary>
		public Flowable RepeatCharMatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) !=  null)
			{
				return RepeatCharMatchCallArgs((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// exp is the call's argument list. For (x (ParamListType n c) r1 r2), x is skipped, the
		/// second element must be a two-element param list, and (r1 r2) is matched as the rest.
		/// </summary>
		public Flowable RepeatCharMatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            
            
			// The first argument is skipped unmatched, but it must exist: an empty list fails
			// here.
			if (exp !=  Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
            
			if (exp !=  Compound.nil)
			{
				// Every frame from the param-list match is fed through label 10 into
				// RepeatCharMatchRest with the remaining elements, and the resulting streams are
				// flattened.
				return RepeatCharMatchCallParamList(exp.car, cframe, env, globals).flatmap(new  GenericInternalFunction(this, 10, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Starts a segment match whose remaining list and whole segment are the same list.
		/// </summary>
		public Flowable RepeatCharMatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return RepeatCharMatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements, carrying the frame in acc. A single-frame result keeps
		/// looping, and a multi-frame result hands off to a flatmap continuation.
		/// </summary>
		public Flowable RepeatCharMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			Frame acc = cframe;
            
			while (exp !=  Compound.nil)
			{
                
                
				// RepeatCharMatchItem returns the frame it is given, so every element is accepted
				// without adding bindings.
				if ((ans = RepeatCharMatchItem(exp.car, acc, env, globals)) !=  KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A singleton stream is unwrapped and the loop continues in place, avoiding a
					// continuation for the common one-frame case.
					if (ans.isSingletonStream())
					{
						acc = (Frame) ans.getHead();;
					}
					else
					{
						{
							// exp has already been advanced past the matched element, so the
							// continuation (label 9) resumes at the next element for each frame in
							// ans.
							return ans.flatmap(new  GenericInternalFunction(this, 9, new object[]{ exp, iseg, env, globals}));
						}
					}
                    
				}
				else
				{
					// An element that fails to match ends the segment. FinishSegment sees a
					// non-empty list and returns the empty stream.
					return RepeatCharFinishSegment(exp, cframe, env, globals);
				}
			}
            
			// The list is exhausted here, so FinishSegment returns the incoming frame.
			return RepeatCharFinishSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Places no constraint on an element and adds no binding.
		/// </summary>
		public Flowable RepeatCharMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every element was consumed. Because items add no bindings, returning
		/// cframe equals returning the accumulated frame.
		/// </summary>
		public Flowable RepeatCharFinishSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Used for the param list inside a CallType form. The head must be ParamListType and is
		/// dropped before binding.
		/// </summary>
		public Flowable RepeatCharMatchCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return RepeatCharBindCallParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Requires exactly two parameters. For example, (n c) binds Number to n and Character to
		/// c; any other count gives the empty stream.
		/// </summary>
		public Flowable RepeatCharBindCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Number, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Character, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Used for the direct form, where the whole argument is a ParamListType expression.
		/// </summary>
		public Flowable RepeatCharMatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return RepeatCharBindParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Same two-parameter rule as RepeatCharBindCallParamList: Number is bound first, then
		/// Character.
		/// </summary>
		public Flowable RepeatCharBindParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Number, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Character, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Same one-argument rule as RepeatCharBindArgs, binding the argument to Expression.
		/// </summary>
		public Flowable DateStringBindArgs(Compound exp, Environment env, Globals globals)
		{

			Frame nframe =  PairFrame.nil;
			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				nframe = nframe.addBinding(new  Binding(SymbolCatalog.Expression, exp.car));
				return nframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateStringEvaluate(Environment env, Globals globals)
		{
			return DateStringBody(env, globals);
		}
		
		/// <summary>
		/// On a match, the formatting is delegated to DateStringFormat with Param bound. Otherwise
		/// it returns Compound.nil.
		/// </summary>
		public Flowable DateStringBody(Environment env, Globals globals)
		{
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			if ((tmpframe = DateStringMatchArgs(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				return DateStringFormat(env, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				return (Flowable) Compound.nil;
			}

		}
		
		/// <summary>
		/// Chooses between two call trees based on the type that GetOnlyType reports for Param.
		/// </summary>
		public Flowable DateStringFormat(Environment env, Globals globals)
		{
			// GetOnlyType is applied to the one-element list (Param), and the head of its result
			// is the type expression tested below.
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			// Only a bare (DateType) with no further elements counts as a match.
			if ((tmpframe = DateStringMatchDateType(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				// Builds funcall(id(StringFormatName), DateFormatDString, ArrowRes(Param)).
				// CompoundSlot048 is created on first use and then reused by later calls and by
				// DateTextFormat.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((Compound) (VbFunctionMap.CompoundSlot048 != null?VbFunctionMap.CompoundSlot048:VbFunctionMap.CompoundSlot048 = new Compound(VbFunctionMap.StringFormatName, Compound.nil)), null, globals).crossCons(((Sexp) VbFunctionMap.DateFormatDString).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).crossCons( Compound.nil))), null, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				env = env.adjoin((Frame) tmpframe.getHead());
				// For a non-date type, it builds funcall(id(StrFunc),
				// ArrowRes(GetDefaultPropsToScalar(Param))), caching the id argument in
				// CompoundSlot047.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((Compound) (VbFunctionMap.CompoundSlot047 != null?VbFunctionMap.CompoundSlot047:VbFunctionMap.CompoundSlot047 = new Compound(VbFunctionMap.StrFunc, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals);
			}

		}
		
		/// <summary>
		/// Returns the unchanged frame when exp is headed by DateType; otherwise it returns the
		/// empty stream.
		/// </summary>
		public Flowable DateStringMatchDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DateType)) !=  null)
			{
				return DateStringBindDateType((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Anything after the DateType head makes the match fail.
		/// </summary>
		public Flowable DateStringBindDateType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Same scheme as RepeatCharMatchArgs, but the deferred call-form match is label 8.
		/// </summary>
		public Flowable DateStringMatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame acc = cframe;
			Flowable ans = null;
			ans = DateStringMatchParamList(exp, cframe, env, globals);
			return ans.interleave(new  GenericPromise(this, 8, new object[]{ exp, acc, env, globals})) ;
		}
		
		public Flowable DateStringMatchArgsDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DateStringMatchCall(exp, cframe, env, globals);
		}

		public Flowable DateStringMatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) !=  null)
			{
				return DateStringMatchCallArgs((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Same shape as RepeatCharMatchCallArgs: the first argument is skipped, the second must be
		/// a one-element param list, and the rest goes to label 7.
		/// </summary>
		public Flowable DateStringMatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            
            
			if (exp !=  Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
            
			if (exp !=  Compound.nil)
			{
				return DateStringMatchCallParamList(exp.car, cframe, env, globals).flatmap(new  GenericInternalFunction(this, 7, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateStringMatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return DateStringMatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as RepeatCharMatchSegment, with label 6 as the multi-frame continuation.
		/// </summary>
		public Flowable DateStringMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			Frame acc = cframe;
            
			while (exp !=  Compound.nil)
			{
                
                
				if ((ans = DateStringMatchItem(exp.car, acc, env, globals)) !=  KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ans.isSingletonStream())
					{
						acc = (Frame) ans.getHead();;
					}
					else
					{
						{
							return ans.flatmap(new  GenericInternalFunction(this, 6, new object[]{ exp, iseg, env, globals}));
						}
					}
                    
				}
				else
				{
					return DateStringFinishSegment(exp, cframe, env, globals);
				}
			}
            
			return DateStringFinishSegment(exp, cframe, env, globals);
		}
		
		public Flowable DateStringMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable DateStringFinishSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateStringMatchCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return DateStringBindCallParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Requires exactly one parameter and binds it to Param. For example, (p) gives {Param: p},
		/// while () or (p q) fails.
		/// </summary>
		public Flowable DateStringBindCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Param, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateStringMatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return DateStringBindParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Same one-parameter rule for the direct param-list form.
		/// </summary>
		public Flowable DateStringBindParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Param, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// DateText follows the same steps as DateString, differing only in its labels (3–5) and
		/// method names. It also accepts exactly one argument.
		/// </summary>
		public Flowable DateTextBindArgs(Compound exp, Environment env, Globals globals)
		{

			Frame nframe =  PairFrame.nil;
			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				nframe = nframe.addBinding(new  Binding(SymbolCatalog.Expression, exp.car));
				return nframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateTextEvaluate(Environment env, Globals globals)
		{
			return DateTextBody(env, globals);
		}
		
		/// <summary>
		/// On a match, Param is bound and DateTextFormat builds the result. Otherwise it returns
		/// Compound.nil.
		/// </summary>
		public Flowable DateTextBody(Environment env, Globals globals)
		{
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			if ((tmpframe = DateTextMatchArgs(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				return DateTextFormat(env, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				return (Flowable) Compound.nil;
			}

		}
		
		/// <summary>
		/// Builds the same two call trees as DateStringFormat and shares the cached CompoundSlot047
		/// and CompoundSlot048 with it.
		/// </summary>
		public Flowable DateTextFormat(Environment env, Globals globals)
		{
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			if ((tmpframe = DateTextMatchDateType(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((Compound) (VbFunctionMap.CompoundSlot048 != null?VbFunctionMap.CompoundSlot048:VbFunctionMap.CompoundSlot048 = new Compound(VbFunctionMap.StringFormatName, Compound.nil)), null, globals).crossCons(((Sexp) VbFunctionMap.DateFormatDString).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).crossCons( Compound.nil))), null, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				env = env.adjoin((Frame) tmpframe.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((Compound) (VbFunctionMap.CompoundSlot047 != null?VbFunctionMap.CompoundSlot047:VbFunctionMap.CompoundSlot047 = new Compound(VbFunctionMap.StrFunc, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Param).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals);
			}

		}
		
		public Flowable DateTextMatchDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DateType)) !=  null)
			{
				return DateTextBindDateType((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateTextBindDateType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// The deferred call-form match is label 5.
		/// </summary>
		public Flowable DateTextMatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame acc = cframe;
			Flowable ans = null;
			ans = DateTextMatchParamList(exp, cframe, env, globals);
			return ans.interleave(new  GenericPromise(this, 5, new object[]{ exp, acc, env, globals})) ;
		}
		
		public Flowable DateTextMatchArgsDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DateTextMatchCall(exp, cframe, env, globals);
		}
		
		public Flowable DateTextMatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) !=  null)
			{
				return DateTextMatchCallArgs((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// The rest after the param list is continued through label 4.
		/// </summary>
		public Flowable DateTextMatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            
            
			if (exp !=  Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
            
			if (exp !=  Compound.nil)
			{
				return DateTextMatchCallParamList(exp.car, cframe, env, globals).flatmap(new  GenericInternalFunction(this, 4, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateTextMatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return DateTextMatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The multi-frame continuation is label 3.
		/// </summary>
		public Flowable DateTextMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			Frame acc = cframe;
            
			while (exp !=  Compound.nil)
			{
                
                
				if ((ans = DateTextMatchItem(exp.car, acc, env, globals)) !=  KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ans.isSingletonStream())
					{
						acc = (Frame) ans.getHead();;
					}
					else
					{
						{
							return ans.flatmap(new  GenericInternalFunction(this, 3, new object[]{ exp, iseg, env, globals}));
						}
					}
                    
				}
				else
				{
					return DateTextFinishSegment(exp, cframe, env, globals);
				}
			}
            
			return DateTextFinishSegment(exp, cframe, env, globals);
		}
		
		public Flowable DateTextMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable DateTextFinishSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}

		public Flowable DateTextMatchCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return DateTextBindCallParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Binds the single parameter to Param, as DateStringBindCallParamList does.
		/// </summary>
		public Flowable DateTextBindCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Param, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateTextMatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return DateTextBindParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable DateTextBindParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Param, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Expression.
		/// </summary>
		public Flowable SpaceBindArgs(Compound exp, Environment env, Globals globals)
		{

			Frame nframe =  PairFrame.nil;
			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				nframe = nframe.addBinding(new  Binding(SymbolCatalog.Expression, exp.car));
				return nframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable SpaceEvaluate(Environment env, Globals globals)
		{
			return SpaceBody(env, globals);
		}
		
		/// <summary>
		/// On a match, Arg is bound and the result tree is built. Otherwise it returns
		/// Compound.nil.
		/// </summary>
		public Flowable SpaceBody(Environment env, Globals globals)
		{
			Sexp tmpexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable tmpframe = null;
			Frame internalframe =  PairFrame.nil;
			if ((tmpframe = SpaceMatchArgs(tmpexp, internalframe, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpframe.getHead());
				// Builds new(constructor(SystemStringName), param(charconstant(SpaceString),
				// forcetype(integertype(), Arg))). The constructor and char-constant argument
				// lists are created once and cached in CompoundSlot051 and CompoundSlot050.
				return env.lookupVariable(SymbolCatalog.NewKeyword).apply(env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply((Compound) (VbFunctionMap.CompoundSlot051 != null?VbFunctionMap.CompoundSlot051:VbFunctionMap.CompoundSlot051 = new Compound(VbFunctionMap.SystemStringName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(env.lookupVariable(SymbolCatalog.CharConstant).apply((Compound) (VbFunctionMap.CompoundSlot050 != null?VbFunctionMap.CompoundSlot050:VbFunctionMap.CompoundSlot050 = new Compound(VbFunctionMap.SpaceString, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals);
			}
			else
			{
				tmpframe =  PairFrame.nil;
				return (Flowable) Compound.nil;
			}

		}
		
		/// <summary>
		/// The deferred call-form match is label 2.
		/// </summary>
		public Flowable SpaceMatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame acc = cframe;
			Flowable ans = null;
			ans = SpaceMatchParamList(exp, cframe, env, globals);
			return ans.interleave(new  GenericPromise(this, 2, new object[]{ exp, acc, env, globals})) ;
		}
		
		public Flowable SpaceMatchArgsDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return SpaceMatchCall(exp, cframe, env, globals);
		}
		
		public Flowable SpaceMatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) !=  null)
			{
				return SpaceMatchCallArgs((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// The first argument is skipped, the second must be a one-element param list, and the rest
		/// continues through label 1.
		/// </summary>
		public Flowable SpaceMatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            
            
			if (exp !=  Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
            
			if (exp !=  Compound.nil)
			{
				return SpaceMatchCallParamList(exp.car, cframe, env, globals).flatmap(new  GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable SpaceMatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SpaceMatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as the other segment matchers, with label 0 as the multi-frame continuation.
		/// </summary>
		public Flowable SpaceMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ans = null;
			Frame acc = cframe;
            
			while (exp !=  Compound.nil)
			{
                
                
				if ((ans = SpaceMatchItem(exp.car, acc, env, globals)) !=  KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ans.isSingletonStream())
					{
						acc = (Frame) ans.getHead();;
					}
					else
					{
						{
							return ans.flatmap(new  GenericInternalFunction(this, 0, new object[]{ exp, iseg, env, globals}));
						}
					}
                    
				}
				else
				{
					return SpaceFinishSegment(exp, cframe, env, globals);
				}
			}
            
			return SpaceFinishSegment(exp, cframe, env, globals);
		}
		
		public Flowable SpaceMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable SpaceFinishSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp ==  Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable SpaceMatchCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return SpaceBindCallParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Binds the single parameter to Arg rather than Param. For example, (n) gives {Arg: n}.
		/// </summary>
		public Flowable SpaceBindCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Arg, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		public Flowable SpaceMatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) !=  null)
			{
				return SpaceBindParamList((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Same one-parameter rule for the direct form, also binding Arg.
		/// </summary>
		public Flowable SpaceBindParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp !=  Compound.nil && exp.cdr ==  Compound.nil) )
			{
				cframe = cframe.addBinding(new  Binding(SymbolCatalog.Arg, exp.car));
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}

		}
	}
}
