/*
 * Implements a Kablok closure whose apply turns a single argument expression into a new expression
 * tree, using one of four patterns chosen by closureid. Each pattern binds the argument under
 * KeywordSymbols.Expression and then matches it in two ways: directly as a ParamListType form, or
 * as a CallType form whose second element is such a ParamListType form. The two streams of frames
 * are combined with interleave. The second way is deferred through GenericPromise and
 * GenericInternalFunction objects, which carry a numeric label and a state array back into call;
 * call routes each label to the matching method. The first frame that results is adjoined to the
 * environment, and the output is built by applying keyword functions such as DotKeyword,
 * CallKeyword or FuncallKeyword, looked up in that environment, to argument lists built with
 * crossCons.
 */
namespace Zenletia.VBUpgrade.Closures11
{
	
	/// <summary>
	/// Closure whose closureid picks one of four rewrite patterns: 3 gives Date into DotKeyword
	/// with MonthKey, 2 gives Path into CallKeyword with VbMkDirFunctionName, 1 gives Values and
	/// two rates into FuncallKeyword with VbMirrFunctionName, and 0 gives Time into DotKeyword with
	/// MinuteKey. Labels 0 to 11 in call are the continuation points that those patterns pass to
	/// the stream machinery.
	/// </summary>
	[System.Serializable]
	public class ContinuationClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument binder for closureid 3. It accepts only a one-element argument list. For (a) it
		/// returns a fresh frame holding Expression = a. For () or (a b) it returns
		/// KStream.theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated condition reads as "exp is not nil and exp.cdr is nil", so exactly one
			// element passes.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The frame starts from PairFrame.nil, so this binding is the only one that
				// EvaluateFirstPhaseBody can read under Expression.
				frame= frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for the closureid 3 rewrite. It expects env to already hold the Expression
		/// binding that apply adjoins from BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return EvaluateFirstPhaseBody(env,globals);
		}
		
		/// <summary>
		/// Matches the bound expression against both shapes, which bind Date. On a match it returns
		/// DotKeyword applied to (ForceType(DateType(), Date), IdKeyword(MonthKey)). When neither
		/// shape matches it returns Compound.nil, not the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPhaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The Expression binding holds a Flowable, and its head is the argument expression
			// that both matchers inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(KeywordSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_2=null;
			// Matching starts from an empty frame, so the only bindings that reach the builder
			// below are the ones the matchers add.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame_3=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The result is tested by identity against theEmptyStream. Any non-empty stream counts
			// as a match, even when only the deferred CallType branch produced frames.
			if ((fex_2= InterleaveFirstPhase(exp,frame_3,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head of the combined stream is used. Any later frames from the other
				// branch are not examined, and the Date binding in that first frame is what the
				// lookup below reads.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex_2.getHead());
				// Builds the argument list right to left with crossCons. For a ParamListType form
				// with argument d, the result is DotKeyword applied to (ForceType(DateType(), d),
				// IdKeyword((MonthKey))). The one-element Compound around MonthKey is created on
				// first use and kept in VisualBasicAliasTable.MonthNameAbbrCompound, so every
				// later call reuses that Compound.
				return env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.DateType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Date).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MonthNameAbbrCompound != null?VisualBasicAliasTable.MonthNameAbbrCompound:(VisualBasicAliasTable.MonthNameAbbrCompound= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.MonthKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
			{
				fex_2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A failed match yields Compound.nil. Because apply only falls back when binding
				// fails, the caller receives this nil as the rewrite result.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Combines the direct match on exp with a deferred CallType match. The direct match goes
		/// through ResolveSecondPhaseItem. The deferred one is a GenericPromise with label 11,
		/// which call sends to ProcessFirstPhaseItem using the saved exp, frame, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstPhase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The promise gets the frame as it was on entry (ctemp). Its branch therefore starts
			// from the same bindings as the direct branch and not from anything the direct match
			// added.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  ctemp=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_5=null;
			fex_5 = ResolveSecondPhaseItem(exp,cframe,env,globals);
			// The cast only restates the declared type. interleave merges the direct branch's
			// frames with those the promise yields once call resolves label 11.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fex_5).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, ctemp, env, globals}));
		}
		
		/// <summary>
		/// Target of promise label 11. It forwards to the core matcher with the state that
		/// InterleaveFirstPhase saved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return ProcessFirstPhaseItemCore(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Second shape for closureid 3. The expression must pass wfeFunctorCheckExpression for
		/// CallType. If it does not, the result is the empty stream and only the direct
		/// ParamListType branch can contribute.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstPhaseItemCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// wfeFunctorCheckExpression returns null on failure. A non-null result is reassigned
			// to exp and then used as a Compound whose cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CallType))!=null)
			{
				return ProcessFirstPhaseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Receives the CallType form's argument list. It skips the first element without looking
		/// at it, requires the second element to be a one-argument ParamListType form that binds
		/// Date, and hands the remaining elements to CollectFirstPhaseBindings. For (n
		/// (ParamListType d) x y), n is skipped, Date = d, and (x y) is collected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstPhaseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// An empty argument list has no second element, so the match fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A list with only one element also fails, because the ParamListType form is expected
			// in second position.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame produced by the ParamListType match is passed through flatmap to a
				// GenericInternalFunction with label 10. call delivers that frame as arg to
				// CollectFirstPhaseBindings along with the saved tail, env and globals.
				return ProcessSecondPhaseItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 10. It starts the tail walk with iseg set to the same list as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstPhaseBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CollectFirstPhaseBindingsCore(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Walks the tail elements after the ParamListType form. PassThroughFrame accepts each
		/// element without adding bindings. The walk ends by handing the entry frame cframe to
		/// ReturnFrameIfNil. iseg is carried into the flatmap continuation but is not read in this
		/// method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstPhaseBindingsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_10=null;
			// retval is the frame passed from one element to the next while the loop stays in the
			// singleton case.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  retval=cframe;

			// An empty tail skips the loop, so ReturnFrameIfNil receives nil and returns cframe.
			// For example, (n (ParamListType d)) with no trailing elements yields the Date frame
			// unchanged.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// PassThroughFrame returns the frame it was given, so this test compares that
				// frame with theEmptyStream.
				if ((fex_10=PassThroughFrame(exp.car,retval,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// A single-frame result keeps the walk in this loop. Any other stream
					// continues it per frame through flatmap, which avoids a continuation when
					// there is only one frame.
					if (fex_10.isSingletonStream())
					{
						retval=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) fex_10.getHead();
					}
					else
					{
						// exp has already moved past the current element. Label 9 therefore
						// resumes CollectFirstPhaseBindingsCore on the remaining elements, with
						// each frame of fex_10 as the new cframe.
						return fex_10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is still non-nil on this path, so ReturnFrameIfNil yields the empty
					// stream and the whole CallType branch produces no frame.
					return ReturnFrameIfNil(exp,cframe,env,globals);
				}
			}
			// The loop only exits when exp is nil, so this returns cframe.
			return ReturnFrameIfNil(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Per-element step of the tail walk. It ignores the element and returns the incoming
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Ends a tail walk. It returns the frame only when the whole list has been consumed, and
		/// the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher used inside the CallType branch for closureid 3. It binds Date
		/// from a one-argument form through BindSecondPhaseArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindSecondPhaseArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Date to the only element of a ParamListType form's argument list and returns the
		/// extended frame. Zero or two or more arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPhaseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the frame to use from now on, so the result is reassigned to
				// cframe before it is returned.
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Date, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher for the direct branch of closureid 3. It has the same shape as
		/// ProcessSecondPhaseItem but binds through BindSecondPhaseItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindSecondPhaseItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Same one-element rule as BindSecondPhaseArgument: (d) binds Date = d, while () or (d e)
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Date, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closureid 2. Like BindSingleArgument, it binds a one-element
		/// argument list under Expression in a fresh frame and returns the empty stream for any
		/// other length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame= frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for the closureid 2 rewrite. env must already hold the Expression binding
		/// from BindAlternateSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return EvaluateSecondPhaseBody(env,globals);
		}
		
		/// <summary>
		/// Matches the bound expression so that it binds Path. On a match it returns CallKeyword
		/// applied to (IdKeyword((VbMkDirFunctionName)), ForceType(StringType(), Path)). On no
		/// match it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondPhaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(KeywordSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_19=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame_20=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As in the first pattern, only a stream that is not theEmptyStream counts as a match,
			// and only its head frame is used.
			if ((fex_19= InterleaveSecondPhase(exp,frame_20,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex_19.getHead());
				// For a ParamListType form with argument p, the result is CallKeyword applied to
				// (IdKeyword((VbMkDirFunctionName)), ForceType(StringType(), p)). The one-element
				// Compound is created on first use and kept in
				// VisualBasicAliasTable.MonthCompound.
				return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MonthCompound != null?VisualBasicAliasTable.MonthCompound:(VisualBasicAliasTable.MonthCompound= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.VbMkDirFunctionName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Path).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
			{
				fex_19=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The caller receives Compound.nil as the result when neither shape binds Path.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Combines the direct Path match from ResolveThirdPhaseItem with a deferred CallType
		/// match. The deferred match is a GenericPromise with label 8, which call sends to
		/// ProcessSecondPhaseStage with the entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondPhase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  ctemp=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_22=null;
			fex_22 = ResolveThirdPhaseItem(exp,cframe,env,globals);
			// The state array must keep the order exp, frame, env, globals, because call's case 8
			// reads state[0] to state[3] in that order.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fex_22).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, ctemp, env, globals}));
		}
		
		/// <summary>
		/// Target of promise label 8. It forwards to the CallType matcher for closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondPhaseStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return ProcessSecondPhaseStageCore(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Requires a CallType form. Its argument list goes to ProcessSecondPhaseRest, and any
		/// other form gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondPhaseStageCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CallType))!=null)
			{
				return ProcessSecondPhaseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	

		/// <summary>
		/// Skips the first element of the CallType argument list. The second element must bind Path
		/// through ProcessThirdPhaseItem, and the rest is walked by CollectSecondPhaseBindings. For
		/// (n (ParamListType p) x), the frame holds Path = p.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondPhaseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// An empty argument list fails before any element is examined.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A list whose only element was skipped leaves nothing to bind Path from, so it fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 7 brings each Path frame back through call to CollectSecondPhaseBindings,
				// together with the saved tail, env and globals.
				return ProcessThirdPhaseItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Target of label 7. It starts the tail walk for closureid 2 with iseg equal to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondPhaseBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CollectSecondPhaseBindingsCore(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Same walk as CollectFirstPhaseBindingsCore, using PassThroughSecondFrame and
		/// ReturnSecondFrameIfNil. The entry frame cframe is what a fully consumed tail returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondPhaseBindingsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_27=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  retval=cframe;

			// Each pass consumes one tail element. A tail of two elements takes two passes in the
			// singleton case before the loop ends with exp nil.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fex_27=PassThroughSecondFrame(exp.car,retval,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if (fex_27.isSingletonStream())
					{
						retval=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) fex_27.getHead();
					}
					else
					{
						// Label 6 resumes CollectSecondPhaseBindingsCore on the elements not yet
						// consumed, once for each frame of a stream that is not a singleton.
						return fex_27.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Reached with exp non-nil, so the result is the empty stream.
					return ReturnSecondFrameIfNil(exp,cframe,env,globals);
				}
			}
			// exp is nil when the loop exits, so the entry frame is returned.
			return ReturnSecondFrameIfNil(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tail step for closureid 2. It ignores the element and returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame only for a fully consumed list, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher inside the CallType branch for closureid 2. It binds Path from a
		/// one-argument form through BindThirdPhaseArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindThirdPhaseArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	

		/// <summary>
		/// Binds Path to the only argument and returns the extended frame. Lists of any other
		/// length give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPhaseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The argument is stored as it is, so the value that reaches
				// ForceType(StringType(), ...) is the unevaluated element from the matched form.
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher for the direct branch of closureid 2. It binds Path through
		/// BindThirdPhaseItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindThirdPhaseItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Same one-element rule as BindThirdPhaseArgument: (p) binds Path = p, and any other
		/// length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closureid 1. It binds exactly one argument under Expression in a
		/// fresh frame. Any other argument count gives the empty stream, which sends apply into its
		/// fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame= frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for the closureid 1 rewrite. env must already hold the Expression binding
		/// from BindThirdSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return EvaluateThirdPhaseBody(env,globals);
		}
		
		/// <summary>
		/// Matches the expression so that it binds Values, FinanceRate and ReinvestRate, then
		/// builds a four-argument FuncallKeyword call from them. On no match it returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdPhaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(KeywordSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_36=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame_37=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both branches bind the three names, so the builder below can read all of them from
			// the head frame whichever branch produced it.
			if ((fex_36= InterleaveThirdPhase(exp,frame_37,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex_36.getHead());
				// For a ParamListType form (v 0.1 0.12), the result is FuncallKeyword applied to
				// (IdKeyword((VbMirrFunctionName)), ToRes(MakeParamByref(v,
				// AmpArray(DoubleType()), FALSE)), ForceType(DoubleType(), 0.1),
				// ForceType(DoubleType(), 0.12)). Only v is wrapped in the MakeParamByref and
				// ToRes calls. The one-element Compound around VbMirrFunctionName is kept in
				// VisualBasicAliasTable.MkDirCompound after its first creation.
				return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MkDirCompound != null?VisualBasicAliasTable.MkDirCompound:(VisualBasicAliasTable.MkDirCompound= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.VbMirrFunctionName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.MakeParamByref).apply(env.lookupVariable(KeywordSymbols.Values).crossCons(env.lookupVariable(KeywordSymbols.AmpArray).apply(env.lookupVariable(KeywordSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.FinanceRate).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.ReinvestRate).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
			}
			else
			{
				fex_36=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Any form that does not give three arguments through either branch ends here, and
				// the caller receives Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Combines the direct three-argument match from ResolveFifthPhaseItem with a deferred
		/// CallType match. The deferred match is a GenericPromise with label 5, which call sends to
		/// ProcessFourthPhaseStage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdPhase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  ctemp=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_39=null;
			fex_39 = ResolveFifthPhaseItem(exp,cframe,env,globals);
			// The promise holds the entry frame, not the frame from the direct match, so the two
			// branches bind the three names independently.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fex_39).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, ctemp, env, globals}));
		}
		
		/// <summary>
		/// Target of promise label 5. It forwards to the CallType matcher for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFourthPhaseStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return ProcessFourthPhaseStageCore(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Requires a CallType form. Its argument list goes to ProcessFourthPhaseRest, and anything
		/// else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFourthPhaseStageCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CallType))!=null)
			{
				return ProcessFourthPhaseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	

		/// <summary>
		/// Skips the first element of the CallType argument list. The second element must be a
		/// ParamListType form with exactly three arguments, and the remaining elements are walked
		/// by CollectFourthPhaseBindings. For (n (ParamListType v f r) x), the frame binds v, f and
		/// r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFourthPhaseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// An empty argument list cannot hold a ParamListType form in second position.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// With only the skipped element present, no three-argument form is left, so the branch
			// fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 4 brings each three-binding frame back through call to
				// CollectFourthPhaseBindings with the saved tail.
				return ProcessFifthPhaseItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Target of label 4. It starts the tail walk for closureid 1 with iseg equal to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFourthPhaseBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CollectFourthPhaseBindingsCore(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Same walk as the other Collect cores, using PassThroughFourthFrame and
		/// ReturnFourthFrameIfNil. It returns the entry frame once every tail element has been
		/// consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFourthPhaseBindingsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_43=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  retval=cframe;

			// Each pass consumes one element. An empty tail goes straight to
			// ReturnFourthFrameIfNil with nil.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fex_43=PassThroughFourthFrame(exp.car,retval,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if (fex_43.isSingletonStream())
					{
						retval=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) fex_43.getHead();
					}
					else
					{
						// Label 3 resumes CollectFourthPhaseBindingsCore on the unconsumed
						// elements, once for each frame when the step result is not a singleton.
						return fex_43.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is non-nil on this path, so the result is the empty stream.
					return ReturnFourthFrameIfNil(exp,cframe,env,globals);
				}
			}
			// The loop has consumed everything, so the entry frame is returned.
			return ReturnFourthFrameIfNil(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tail step for closureid 1. It returns the given frame without reading the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame for a consumed list and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFourthFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher inside the CallType branch for closureid 1. It binds through
		/// BindFifthPhaseArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFifthPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindFifthPhaseArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three arguments and binds them in order as Values, FinanceRate and
		/// ReinvestRate. For (v 0.1 0.12), the frame gets Values = v, FinanceRate = 0.1 and
		/// ReinvestRate = 0.12. Two or four arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthPhaseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Length is checked before any car is read, so the three reads below never move past
			// the end of the list.
			if ((exp.Length() == 3))
			{
				// Each addBinding result replaces cframe, so the returned frame carries all three
				// bindings.
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.FinanceRate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ReinvestRate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// After the third step exp is nil. The value is not used again.
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// ParamListType matcher for the direct branch of closureid 1. It binds the three names
		/// through BindFifthPhaseArgumentsCore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindFifthPhaseArgumentsCore(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Same rule as BindFifthPhaseArguments: exactly three arguments are bound in order as
		/// Values, FinanceRate and ReinvestRate, and any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthPhaseArgumentsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// For (v f), Length() is 2, so nothing is bound and the direct branch yields the empty
			// stream.
			if ((exp.Length() == 3))
			{
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.FinanceRate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ReinvestRate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closureid 0. It binds a one-element argument list under Expression
		/// in a fresh frame, and returns the empty stream for any other length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame= frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for the closureid 0 rewrite. env must already hold the Expression binding
		/// from BindFourthSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return EvaluateFourthPhaseBody(env,globals);
		}
		
		/// <summary>
		/// Matches the expression so that it binds Time, then returns DotKeyword applied to
		/// (ForceType(DateType(), Time), IdKeyword((MinuteKey))). On no match it returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthPhaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(KeywordSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_52=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame_53=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As in the other patterns, a match is any result other than theEmptyStream, and only
			// its head frame is adjoined.
			if ((fex_52= InterleaveFourthPhase(exp,frame_53,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex_52.getHead());
				// For a ParamListType form with argument t, the result is DotKeyword applied to
				// (ForceType(DateType(), t), IdKeyword((MinuteKey))). The one-element Compound is
				// kept in VisualBasicAliasTable.MirrCompound after its first creation.
				return env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.DateType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Time).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MirrCompound != null?VisualBasicAliasTable.MirrCompound:(VisualBasicAliasTable.MirrCompound= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.MinuteKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
			{
				fex_52=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The caller receives Compound.nil when neither shape binds Time.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Combines the direct Time match from ResolveSixthPhaseItem with a deferred CallType
		/// match. The deferred match is a GenericPromise with label 2, which call sends to
		/// ProcessFifthPhaseStage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFourthPhase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  ctemp=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_55=null;
			fex_55 = ResolveSixthPhaseItem(exp,cframe,env,globals);
			// The saved state follows the order exp, frame, env, globals that case 2 in call
			// expects.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) fex_55).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, ctemp, env, globals}));
		}
		
		/// <summary>
		/// Target of promise label 2. It forwards to the CallType matcher for closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFifthPhaseStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return ProcessFifthPhaseStageCore(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Requires a CallType form. Its argument list goes to ProcessFifthPhaseRest, and anything
		/// else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFifthPhaseStageCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CallType))!=null)
			{
				return ProcessFifthPhaseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	

		/// <summary>
		/// Skips the first element of the CallType argument list. The second element must bind Time
		/// through ProcessSixthPhaseItem, and the rest is walked by CollectFifthPhaseBindings. For
		/// (n (ParamListType t) x), the frame holds Time = t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFifthPhaseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// An empty argument list fails at once.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A one-element list has no ParamListType form after the skipped element, so it fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 1 brings each Time frame back through call to CollectFifthPhaseBindings
				// with the saved tail, env and globals.
				return ProcessSixthPhaseItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 1. It starts the tail walk for closureid 0 with iseg equal to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFifthPhaseBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CollectFifthPhaseBindingsCore(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Same walk as the other Collect cores, using PassThroughFifthFrame and
		/// ReturnFifthFrameIfNil. It returns the entry frame once the tail is fully consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFifthPhaseBindingsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fex_59=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  retval=cframe;

			// One tail element is consumed per pass. The loop ends when exp reaches nil.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fex_59=PassThroughFifthFrame(exp.car,retval,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if (fex_59.isSingletonStream())
					{
						retval=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) fex_59.getHead();
					}
					else
					{
						// Label 0 resumes CollectFifthPhaseBindingsCore on the remaining elements,
						// once for each frame of a stream that is not a singleton.
						return fex_59.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is still non-nil here, so the result is the empty stream.
					return ReturnFifthFrameIfNil(exp,cframe,env,globals);
				}
			}
			// The tail has been consumed, so the entry frame is returned.
			return ReturnFifthFrameIfNil(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tail step for closureid 0. It returns the given frame and does not read the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFifthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame for a consumed list and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFifthFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher inside the CallType branch for closureid 0. It binds Time through
		/// BindSixthPhaseArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSixthPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindSixthPhaseArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Time to the only argument and returns the extended frame. Zero or several
		/// arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthPhaseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Time, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ParamListType matcher for the direct branch of closureid 0. It binds Time through
		/// BindSixthPhaseItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
			{
				return BindSixthPhaseItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Same one-element rule as BindSixthPhaseArguments: (t) binds Time = t, and any other
		/// length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthPhaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe= cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Time, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatcher for the continuations created in this class. Each GenericPromise or
		/// GenericInternalFunction stores a label and a state array, and the label is resolved
		/// here. A label with no case leaves retval null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval=null;
			// The labels form three groups. Promise labels 11, 8, 5 and 2 ignore arg and read four
			// state entries. Flatmap labels 10, 7, 4 and 1 take the frame from arg and read three
			// state entries. Labels 9, 6, 3 and 0 take the frame from arg and read four state
			// entries, including iseg.
			switch (label)
			{
					// Label 11 replays the deferred CallType match for closureid 3 from the saved
					// expression and entry frame.
					case 11 : retval = ProcessFirstPhaseItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					// Label 10 receives a Date frame as arg and starts the tail walk over the
					// saved tail list.
					case 10 : retval = CollectFirstPhaseBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
					// Label 9 continues a tail walk for closureid 3 with the frame in arg and the
					// saved remaining elements.
					case 9 : retval = CollectFirstPhaseBindingsCore((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					// Labels 8, 7 and 6 play the same three roles for closureid 2, the Path
					// pattern.
					case 8 : retval = ProcessSecondPhaseStage((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					case 7 : retval = CollectSecondPhaseBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
					case 6 : retval = CollectSecondPhaseBindingsCore((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					// Labels 5, 4 and 3 play the same three roles for closureid 1, the
					// three-argument pattern.
					case 5 : retval = ProcessFourthPhaseStage((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					case 4 : retval = CollectFourthPhaseBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
					case 3 : retval = CollectFourthPhaseBindingsCore((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					// Labels 2, 1 and 0 play the same three roles for closureid 0, the Time
					// pattern.
					case 2 : retval = ProcessFifthPhaseStage((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
					case 1 : retval = CollectFifthPhaseBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
					case 0 : retval = CollectFifthPhaseBindingsCore((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
			}
			return retval;
		}
		
		/// <summary>
		/// Selects the rewrite pattern in apply. Only the values 0 to 3 have a case there.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only env is passed to the base class. globals is accepted but not stored, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public ContinuationClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Runs the pattern selected by closureid. It first binds args as a single argument. If
		/// that binding works, the result is whatever the matching Evaluate method returns, which
		/// can be Compound.nil. If the argument list is not exactly one element, the result depends
		/// on exp instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fex = null;
			// Each case pairs one single-argument binder with its Evaluate method, and adjoins the
			// new frame to the environment held by the closure.
			switch (closureid)
			{
				// closureid 3 gives the Date rewrite through EvaluateFirstPhase.
				case 3:
				fex = BindSingleArgument(args, env, globals);
				if ( ! (fex == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
				{
					retval=EvaluateFirstPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex.getHead()), globals);
				}
				break;
				// closureid 2 gives the Path rewrite through EvaluateSecondPhase.
				case 2:
				fex = BindAlternateSingleArgument(args, env, globals);
				if ( ! (fex == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
				{
					retval=EvaluateSecondPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex.getHead()), globals);
				}
				break;
				// closureid 1 gives the three-argument rewrite through EvaluateThirdPhase.
				case 1:
				fex = BindThirdSingleArgument(args, env, globals);
				if ( ! (fex == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
				{
					retval=EvaluateThirdPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex.getHead()), globals);
				}
				break;
				// closureid 0 gives the Time rewrite through EvaluateFourthPhase.
				case 0:
				fex = BindFourthSingleArgument(args, env, globals);
				if ( ! (fex == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
				{
					retval=EvaluateFourthPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fex.getHead()), globals);
				}
				break;
			}

			// This tests the binding result, not the rewrite result. A matched argument list whose
			// expression fails both shapes therefore returns Compound.nil without reaching this
			// fallback.
			if (fex == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When exp is CallXOperator, a failed binding gives the empty stream. When exp is
				// a SymbolAtom, exp itself is returned. Any other exp raises
				// OutOfTheLanguageException.
				if (exp==KeywordSymbols.CallXOperator)
				{
					retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// For example, with args of two elements and exp a SymbolAtom, apply returns
					// that symbol unchanged.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval=exp;
					}
					else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		
		/// <summary>
		/// Builds a new closure with the same closureid over the given environment. Passing null
		/// for globals is harmless because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ContinuationClosure(this.closureid, env, null);
		}
	}
}
