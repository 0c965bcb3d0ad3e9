/*
 * Implements a closure whose behaviour is set by the integer id given at construction. apply runs
 * one of four pattern rules over the argument list. Each rule builds a binding frame from the
 * arguments and, on a match, runs an action in the closure's environment extended with that frame.
 * Rule 3 matches a TypeSymbol form plus one expression and may rewrite the expression through the
 * type's default property; rule 1 tests whether a user type's property is a function type whose
 * argument list holds no bare optional form; rules 2 and 0 return the expression or FALSE. Matches
 * that can yield several frames are continued through GenericInternalFunction objects, which call
 * back into call with a numeric label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;      
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// The environment used by apply and by label 4 of call is the env inherited from ClosureAtom,
	/// set through the constructor or getcopy, not one supplied by the caller.
	/// </summary>
	[Serializable] public class QueryClosure4 : ClosureAtom
	{
		/// <summary>
		/// Pattern for rule 3. The first argument goes through EvaluateThenFlatmap, and every frame
		/// it yields reaches BindFirstArgument through label 3 together with the remaining
		/// arguments. An empty argument list yields the empty stream.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;

			if (!System.Object.ReferenceEquals(exp,Compound.nil))
			{
				Flowable res=EvaluateThenFlatmap(exp.car,cframe, env, globals);
				//apply internal function
				return res.flatmap(new GenericInternalFunction(this,3,new object[] {exp.cdr,env,globals})); 
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and binds it to Expression, so rule 3
		/// needs exactly two arguments in total: a type form followed by x matches, but a type form
		/// followed by x and y does not.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp,Compound.nil) || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))
			return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(Symbols.Expression,exp.car));
			return cframe;
		}

		/// <summary>
		/// Matches the first argument against the TypeSymbol form, then through label 2 also binds
		/// Type to the whole argument. Type therefore holds the complete form, while TypeName and R
		/// hold its parts.
		/// </summary>
		public Flowable EvaluateThenFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			result=MatchFunctorExpression(exp,cframe, env, globals);

			//apply internal function
			return result.flatmap(new GenericInternalFunction(this,2,new object[] {exp,env,globals})); 
		}

		public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(Symbols.Type,exp));
			return cframe;
		}


		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the check fails; on success the cdr of
			// what it returns, the part after the functor, is bound.
			if ((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.TypeSymbol)))) !=null)
			return BindRemainingArguments(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds TypeName to the first element after the functor and R to everything after that; a
		/// form with nothing after the functor fails.
		/// </summary>
		public Flowable BindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp,Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(Symbols.TypeName,exp.car));
				exp=exp.cdr;

			}
			else return KStream.theEmptyStream;

			return BindSegmentArguments(exp,exp,cframe, env, globals);
		}

		public Flowable BindSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iseg is not read. R gets a SegmentAtom over the whole remaining list, which may be
			// Compound.nil.
			return cframe=cframe.addBinding(new Binding(Symbols.R,new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Action for rule 3. CompleteName is the symbol table's GetCompleteName applied to Type,
		/// and it must be defined before DispatchOnResult looks it up.
		/// </summary>
		public Flowable DefineAndDispatch(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.CompleteName,MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil),null, globals))).forceAllSolutions();

			return DispatchOnResult(env, globals);
		}

		public Flowable DispatchOnResult(Environment env, Globals globals)
		{
			// Looks up the default property of CompleteName across all sources; its head decides
			// which branch runs.
			Sexp indexer=env.lookupVariable(Symbols.GetDefaultPropAllSources).apply(env.lookupVariable(Symbols.CompleteName).crossCons(Compound.nil),null, globals).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			//cond
			if ((result=CheckNotNil(indexer,PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env=env.adjoin(((Frame)result.getHead()));

				return env.lookupVariable(Symbols.Expression);
			}
			else if ((result=BindSecondOperand(indexer,PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env=env.adjoin(((Frame)result.getHead()));

				// With a default property bound, HasNotOptionalArgs on Type and DefaultProp
				// decides: FALSE leads to EvaluateConditional, and any other answer returns
				// Expression unchanged.
				return env.lookupVariable(Symbols.HasNotOptionalArgs).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.DefaultProp).crossCons(Compound.nil)),null, globals).getHead()==Globals.FALSE?EvaluateConditional(env, globals):env.lookupVariable(Symbols.Expression);
			}
			else throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}

		/// <summary>
		/// Rewrites Expression to reach the default property. NewType is GetDotType2 of Type, the
		/// id of DefaultProp and FALSE, and NewExpression starts out as Expression.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{

			((Sexp)env.defineVariable(Symbols.NewType,MUtils.the_sexecuting(Symbols.GetDotType2,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.DefaultProp).crossCons(Compound.nil),null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))),null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(Symbols.NewExpression,env.lookupVariable(Symbols.Expression))).forceAllSolutions();

			// and2 is TRUE exactly when IsNull returns FALSE for the original type of Type. Only
			// then is IsToActivex asked about Expression. Only if that answer is also not FALSE is
			// NewExpression replaced by an explicit coercion of Expression to Type; the TRUE
			// branch leaves it alone.
			Flowable and2=((System.Object.ReferenceEquals(env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GlobalSecureGetOriginalTypeFromType).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).getHead(),Globals.FALSE)!=true)?Globals.FALSE:Globals.TRUE);
			(((System.Object.ReferenceEquals(and2.getHead(),Globals.FALSE))?Globals.FALSE:env.lookupVariable(Symbols.IsToActivex).apply(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil),null, globals)).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(Symbols.NewExpression,env.lookupVariable(Symbols.ExplicitCoerceSymbol).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil)),null, globals))).forceAllSolutions();

			// NewExpression, coerced or not, then gets a dot access with the default property's
			// id.
			env.setVariable(Symbols.NewExpression,env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.NewExpression).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.DefaultProp).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals)).forceAllSolutions();

			// The unchanged Expression comes back only when both the dot-reduced forms and the
			// complete names of NewType and Type are equal. The first comparison short-circuits,
			// so a mismatch there skips the name lookups. In every other case the result is
			// GetDefaultPropsToScalar2 on NewType and NewExpression.
			return ((System.Object.ReferenceEquals(env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.NewType).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals).getHead(),Globals.FALSE))?Globals.FALSE:env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.NewType).crossCons(Compound.nil),null, globals).crossCons(MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals)).getHead()==Globals.FALSE?env.lookupVariable(Symbols.GetDefaultPropsToScalar2).apply(env.lookupVariable(Symbols.NewType).crossCons(env.lookupVariable(Symbols.NewExpression).crossCons(Compound.nil)),null, globals):env.lookupVariable(Symbols.Expression);
		}

		public Flowable BindSecondOperand(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Unlike CheckNotNil this has no condition; it just binds DefaultProp to the looked-up
			// value.
			cframe=cframe.addBinding(new Binding(Symbols.DefaultProp,expr));
			return cframe;
		}

		public Flowable CheckNotNil(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(expr,Compound.nil))
			return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Pattern for rule 2: exactly two arguments, bound as PrimitiveType and Expression; any
		/// other count yields the empty stream.
		/// </summary>
		public Flowable ParseBinaryForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (exp.Length()==2)
			{
				frame=frame.addBinding(new Binding(Symbols.PrimitiveType,exp.car));
				exp=exp.cdr;

				frame=frame.addBinding(new Binding(Symbols.Expression,exp.car));
				exp=exp.cdr;

				return frame;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable ReturnFirstVariable(Environment env, Globals globals)
		{
			// Action for rule 2 returns the expression as it is; PrimitiveType is bound but not
			// read.
			return env.lookupVariable(Symbols.Expression);
		}

		/// <summary>
		/// Pattern for rule 1: two arguments, the first of which must pass AMHelper.isType as a
		/// VbUserType; binds Type and Prop.
		/// </summary>
		public Flowable ParseTypedPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (exp.Length()==2)
			{
				if (AMHelper.isType(Symbols.VbUserType,exp.car,env, globals))
				{
					frame=frame.addBinding(new Binding(Symbols.Type,exp.car));
				}
				else return KStream.theEmptyStream;
				exp=exp.cdr;

				frame=frame.addBinding(new Binding(Symbols.Prop,exp.car));
				exp=exp.cdr;

				return frame;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable TestPredicate(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.TypeHash,MUtils.the_sexecuting(Symbols.GetType,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil),null, globals))).forceAllSolutions();

			// TypeHash is the symbol table's GetType for Type. The answer is FALSE unless TypeHash
			// is a MultipleHashtable and its entry for Prop passes EvaluateSecondStage.
			return CheckMatchResult(env, globals).getHead()==Globals.FALSE?Globals.FALSE:EvaluateSecondStage(env, globals);
		}

		public Flowable CheckMatchResult(Environment env, Globals globals)
		{
			// Yields TRUE when the head of TypeHash passes RequireType, FALSE otherwise.
			Sexp indexer=env.lookupVariable(Symbols.TypeHash).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			//cond
			if ((result=RequireType(indexer,PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
					result=PairFrame.nil;

				return Globals.FALSE;
			}
		}

		public Flowable RequireType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(Symbols.MultipleHashtable,expr,env, globals))
			return KStream.theEmptyStream;
			return cframe;
		}


		public Flowable EvaluateSecondStage(Environment env, Globals globals)
		{
			// Looks up Prop in TypeHash with Get. The result is TRUE if the entry's head matches
			// the function-type pattern below and FALSE otherwise; the frames built by that match
			// serve only as a success signal.
			Sexp indexer=MUtils.the_sexecuting(Symbols.Get,env.lookupVariable(Symbols.TypeHash)).apply(env.lookupVariable(Symbols.Prop).crossCons(Compound.nil),null, globals).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			//cond
			if ((result=MatchSecondSegment(indexer,cframe, env, globals))!= KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
					result=PairFrame.nil;

				return Globals.FALSE;
			}
		}

		public Flowable MatchSecondSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Start of the nested pattern: a FunTypeSymbol form whose parts are one element, bound
			// to Type, followed by exactly one SegmentAtom.
			if ((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.FunTypeSymbol)))) !=null)
			return BindSecondSegment(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp,Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(Symbols.Type,exp.car));
				exp=exp.cdr;

			}
			else return KStream.theEmptyStream;

			// After Type exactly one element must remain, and BindSegmentAtom then requires it to
			// be a SegmentAtom.
			if (System.Object.ReferenceEquals(exp,Compound.nil) || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))
			return KStream.theEmptyStream;
			return BindSegmentAtom(exp.car,cframe, env, globals);
		}

		public Flowable BindSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindSegmentList(((SegmentAtom)exp).segmentValue(),cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment's list must be non-empty. Its first element must match the ArgSymbol
			// form, and every frame from that match goes through label 1, which binds RestArgs to
			// the rest of the list.
			if (!System.Object.ReferenceEquals(exp,Compound.nil))
			{
				Flowable result=MatchFirstFunctor(exp.car,cframe, env, globals);
				//apply internal function
				return result.flatmap(new GenericInternalFunction(this,1,new object[] {exp.cdr,env,globals})); 
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindTrailingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{//Transformed with: 2 segment Transformation, replacing all atom-less seg rule constructors with it's solution value.
			return BindRestArgs(exp,exp,cframe, env, globals);
		}

		public Flowable BindRestArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(Symbols.RestArgs,new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.ArgSymbol)))) !=null)
			return BindFunctorArguments(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{//Transformed with: 2 segment Transformation, replacing all atom-less seg rule constructors with it's solution value.
			return EvaluateSequence(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Walks the elements of the ArgSymbol form, with applicableframe carrying the current
		/// frame. A singleton result continues the loop in place. A result with several frames goes
		/// to flatmap with label 0, which re-enters this method for each frame with the saved
		/// remainder. Reaching nil succeeds with cframe, the frame passed in; a failing element
		/// ends the walk through FinishSequence, which fails because the list is not yet nil.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			Frame applicableframe=cframe;
			while (!System.Object.ReferenceEquals(exp,Compound.nil))
			{
				if (!System.Object.ReferenceEquals((result=StepSequence(exp.car,applicableframe, env, globals)),KStream.theEmptyStream))
				{
					exp=exp.cdr;

					if (result.isSingletonStream())
					applicableframe=((Frame)result.getHead());
					else
					//apply internal function
					return result.flatmap(new GenericInternalFunction(this,0,new object[] {exp,iseg,env,globals})); 
				}
				else return FinishSequence(exp,cframe, env, globals);
			}

				return FinishSequence(exp,cframe, env, globals);
		}

		public Flowable StepSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inverts MatchTailFunctor: an element passes only when it is not an OptionalSymbol
			// form with nothing after the functor. So for elements a, b the walk succeeds, but if
			// b were such a form it would fail at b.
			if (!System.Object.ReferenceEquals(MatchTailFunctor(exp,cframe, env, globals),KStream.theEmptyStream))
			return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp,Compound.nil))
			return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches when the functor check against OptionalSymbol succeeds and nothing follows
			// the functor.
			if ((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.OptionalSymbol)))) !=null)
			return EndTailCheck(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable EndTailCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp,Compound.nil))
			return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Pattern for rule 0 has the same shape as rule 2 but binds the second argument to Prop;
		/// the action ignores both bindings.
		/// </summary>
		public Flowable ParseQueryPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (exp.Length()==2)
			{
				frame=frame.addBinding(new Binding(Symbols.PrimitiveType,exp.car));
				exp=exp.cdr;

				frame=frame.addBinding(new Binding(Symbols.Prop,exp.car));
				exp=exp.cdr;

				return frame;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction. label picks the step that resumes, state
		/// is the array saved when the continuation was built, and arg is the frame from the
		/// preceding match. Each case reads state in the layout its creation site used: label 4 has
		/// globals; labels 3, 2 and 1 have rest or exp, env and globals; label 0 has rest, iseg,
		/// env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
				Flowable result1=null;
			switch (label)
			{
			case (4):
			{
				// Adjoins the frame to the closure's own env, storing the extended environment in
				// the static InternalFunction.addjoinresult before dispatching on it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

				result1=DefineAndDispatch(InternalFunction.addjoinresult,(Globals)state[0]);
			}
			break;
			case (3):
			{
				result1=BindFirstArgument((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			break;
			case (2):
			{
				result1=BindOperand((Sexp)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			break;
			case (1):
			{
				result1=BindTrailingArguments((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			break;
			case (0):
			{
				result1=EvaluateSequence((Compound)state[0],(Compound)state[1],(Frame)arg, (Environment)state[2], (Globals)state[3]);
			}
			break;
			}
			return result1;
		}

		/// <summary>
		/// Selects which rule apply runs; set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid=0;
		public QueryClosure4(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// exp sets the calling mode. With CallXOperator, rule 3 acts on every frame its match
		/// yields; otherwise only the head frame is used. It also decides the no-match outcome
		/// below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable resultframe=null;
			switch(closureid)
			{
				case 3:
				//Translation for: Matcher.main
			{
				//transformation for rule:3
				//Rule
				resultframe=EvaluateArguments(args,env,globals);
				if (resultframe!=KStream.theEmptyStream)
				{
					//Resulting action
					if (!(exp==Symbols.CallXOperator))
					{
						// Outside CallXOperator mode, only the head frame of a possibly
						// multi-frame match is acted on.
						result=DefineAndDispatch(env.adjoin((Frame)resultframe.getHead()),globals);
					}
					else
					//Apply-Internal
					{
						result=resultframe.flatmap(new GenericInternalFunction(this,4,new object[]{globals}));
					}
				}
				break;
			}
				case 2:
				//Translation for: Matcher.main
			{
				//transformation for rule:2
				//Rule
				resultframe=ParseBinaryForm(args,env,globals);
				if (resultframe!=KStream.theEmptyStream)
				{
					//Resulting action
					result=ReturnFirstVariable(env.adjoin((Frame)resultframe.getHead()), globals);
				}
				break;
			}
				case 1:
				//Translation for: Matcher.main
			{
				//transformation for rule:1
				//Rule
				resultframe=ParseTypedPair(args,env,globals);
				if (resultframe!=KStream.theEmptyStream)
				{
					//Resulting action
					result=TestPredicate(env.adjoin((Frame)resultframe.getHead()), globals);
				}
				break;
			}
				case 0:
				//Translation for: Matcher.main
			{
				//transformation for rule:0
				//Rule
				resultframe=ParseQueryPair(args,env,globals);
				if (resultframe!=KStream.theEmptyStream)
				{
					//Resulting action
					result=ReturnFalse(env.adjoin((Frame)resultframe.getHead()), globals);
				}
				break;
			}
			}

			// Reached only when the selected rule's pattern failed: the empty stream in
			// CallXOperator mode, exp itself when it is a symbol, and an OutOfTheLanguageException
			// otherwise.
			if (resultframe==KStream.theEmptyStream)
			{
				if (exp==Symbols.CallXOperator)
				result=KStream.theEmptyStream;

				else if (exp is SymbolAtom)
				result=exp;
					else throw new OutOfTheLanguageException(exp);
			}

			return result;

		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id and takes the new environment; globals is passed as null,
			// which the constructor does not read.
			return new QueryClosure4(closureid,env,null);
		}
	}
}
