/*
 * Implements four rule closures for a pattern-matching rule evaluator; apply picks one by
 * closureid, matches its argument list against a fixed shape and gets a stream of binding frames,
 * or the empty stream on mismatch. Each matcher chain threads a Frame, replaced by the return
 * value of addBinding, through small methods that each check one functor or element and pass the
 * remaining Compound on. Where a step can yield several frames, flatmap and interleave call back
 * into call with a numeric label and captured state. With a plain call, apply runs the rule body
 * once in env adjoined with the first frame; with CallXOperatorSymbol it maps the body over every
 * frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
	/// <summary>
	/// A closure over the env passed to the base constructor; closureid selects which of four rules
	/// apply runs, and call is the continuation target of every GenericInternalFunction and
	/// GenericPromise built with this.
	/// </summary>
	[System.Serializable] public class PatternMatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Hides the base field of the same name; apply and getcopy read this one, and apply
		/// handles ids 0 to 3.
		/// </summary>
		public new int closureid = 0;

		/// <summary>
		/// Rule 3 entry: needs exactly three arguments, bound in order to RsRefSymbol,
		/// ReadVarSymbol and ConditionSymbol; for example (a b c) yields one frame with all three,
		/// while (a b) or (a b c d) yields the empty stream.
		/// </summary>
		public Flowable BindMatchArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.RsRefSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.ReadVarSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			// Here exp is the list after the first two arguments, so it must hold exactly one
			// element.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return ContinueMatch (BindMatchedValue (exp.car, cframe, env, globals), env, globals);

		}

		/// <summary>
		/// Filters the frame with the predicate: a single result other than FALSE keeps the frame,
		/// FALSE or no result drops it, and a multi-valued result goes through label 8, which
		/// yields the frame once per non-FALSE value.
		/// </summary>
		public Flowable ContinueMatch (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable __result = null;
			// An empty input stream means the argument binding already failed, so the predicate is
			// never run on it.
			if (matchresult != KStream.theEmptyStream)
				{ }

			else
				return KStream.theEmptyStream;

			
			__result = null;
			// Adjoining the frame to this closure's env lets the predicate read the bindings just
			// made.
			__result = this.ApplyMatchPredicate (env.adjoin ((Frame) matchresult), globals);

			if (__result == KStream.theEmptyStream)
				__result = KStream.theEmptyStream;


			else if (__result.isSingletonStream ())
				if (__result != Globals.FALSE)
					__result = matchresult;
				else
					__result = KStream.theEmptyStream;

				
			else
				__result = __result.flatmap (new GenericInternalFunction (this, 8, matchresult));


			return __result;
		}		

		public Flowable ApplyMatchPredicate (Environment env, Globals globals)
		{
			// Calls the function bound to IsEofConditionSymbol with two arguments, the values of
			// RsRefSymbol and ConditionSymbol, listed by crossCons onto nil.
			return env.lookupVariable(RuleSymbols.IsEofConditionSymbol).apply ( env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons (  env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons ( ((Flowable) Compound.nil)) ), (Flowable) null, globals );
		}

		public Flowable BindMatchedValue (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding (new Binding (RuleSymbols.ConditionSymbol, (Flowable) exp));
		}

		public Flowable EmitMatchResult (Environment env, Globals globals)
		{
			// Body of rule 3: calls the NotSymbol function with the ReadVarSymbol value as its
			// only argument.
			return env.lookupVariable(RuleSymbols.NotSymbol).apply ( env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons (  ((Flowable) Compound.nil) ), (Flowable) null, globals );
		}

		/// <summary>
		/// Rule 2 entry: the same three-argument shape as rule 3, but filtered by
		/// ApplyAlternativePredicate and label 6.
		/// </summary>
		public Flowable BindAlternativeArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.RsRefSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.ReadVarSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return ContinueAlternativeMatch (BindAlternativeValue (exp.car, cframe, env, globals), env, globals);

		}

		public Flowable ContinueAlternativeMatch (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable __result = null;
			if (matchresult != KStream.theEmptyStream)
				{ }

			else
				return KStream.theEmptyStream;

			
			__result = null;
			__result = this.ApplyAlternativePredicate (env.adjoin ((Frame) matchresult), globals);

			if (__result == KStream.theEmptyStream)
				__result = KStream.theEmptyStream;


			else if (__result.isSingletonStream ())
				if (__result != Globals.FALSE)
					__result = matchresult;
				else
					__result = KStream.theEmptyStream;

				
			else
				__result = __result.flatmap (new GenericInternalFunction (this, 6, matchresult));


			return __result;
		}		

		public Flowable ApplyAlternativePredicate (Environment env, Globals globals)
		{
			// Same call shape as ApplyMatchPredicate, but it calls the
			// IsEofNegativeConditionSymbol function.
			return env.lookupVariable(RuleSymbols.IsEofNegativeConditionSymbol).apply ( env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons (  env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons ( ((Flowable) Compound.nil)) ), (Flowable) null, globals );
		}

		public Flowable BindAlternativeValue (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding (new Binding (RuleSymbols.ConditionSymbol, (Flowable) exp));
		}

		/// <summary>
		/// Body of rule 2: returns the ReadVarSymbol value unchanged.
		/// </summary>
		public Flowable LookupSecondArgument (Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ReadVarSymbol);
		}

		/// <summary>
		/// Rule 1 entry: the first two arguments bind RsRefSymbol and ReadVarSymbol; the third and
		/// last must be a compound headed by AssignSymbol.
		/// </summary>
		public Flowable BindPairArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.RsRefSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.ReadVarSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return MatchFunctorCompound (exp.car, cframe, env, globals);

		}

		public Flowable MatchFunctorCompound (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor check failed; otherwise the result is used as a
			// Compound whose cdr holds the arguments after the functor.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.AssignSymbol)) != null )
				return MatchTail (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first assignment argument must be equalp to the value already bound to
			// RsRefSymbol; with RsRefSymbol bound to x, an AssignSymbol form starting with x
			// passes and one starting with y fails.
			if ((exp != Compound.nil) && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))
				exp = (Compound) exp.cdr;


			else
				return KStream.theEmptyStream;


			// Exactly one more argument must follow, and it is tried against two alternative
			// shapes.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return InterleaveMatches(exp.car, cframe, env, globals);

		}

		/// <summary>
		/// Tries an argument-less NothingSymbol form eagerly and a NewSymbol form lazily through a
		/// promise with label 4; interleave merges their frames so results from both can appear.
		/// </summary>
		public Flowable InterleaveMatches (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newf = cframe;


			Flowable partresult = null;

			partresult = this.MatchEmptyTail (exp, cframe, env, globals);



			// State is captured as exp, frame, env, globals, the order in which label 4 of call
			// reads it.
			Forzable clos1 = (Forzable) new GenericPromise(this, 4, exp, newf, env, globals);

			return partresult.interleave (clos1);
		}
		
		public Flowable MatchExpressionEntry (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequence (exp, cframe, env, globals);
		}

		public Flowable MatchSequence (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A NewSymbol form needs at least one argument; the first must be the constructor
			// marker and the rest go to label 3.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.NewSymbol)) != null )
				return MatchElementSequence (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchElementSequence (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Every frame from the constructor check continues in label 3, which gets exp.cdr, env
			// and globals as state and the frame as arg.
			if (exp != Compound.nil)
				return MatchEllipsisFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 3, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;


		}

		/// <summary>
		/// After the constructor marker exactly one element must remain, and it must be a
		/// ParamSymbol form.
		/// </summary>
		public Flowable MatchSingleElement (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return MatchOptionalBody (exp.car, cframe, env, globals);

		}

		public Flowable MatchOptionalBody (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.ParamSymbol)) != null )
				return MatchSegmentBinding (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchSegmentBinding (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom (exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ParamsSymbol to a SegmentAtom over all ParamSymbol arguments, which may be
			// none.
			return cframe = cframe.addBinding (new Binding (RuleSymbols.ParamsSymbol, (Flowable) new SegmentAtom (((Compound) exp), ((Compound) Compound.nil))));
		}

		public Flowable MatchEllipsisFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.ConstructorSymbol)) != null )
				return MatchEndMarker (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchEndMarker (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-argument constructor form whose argument is equalp to
			// SourceConstructorArg, and returns the frame unchanged.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp((Sexp)MigrationConstants.SourceConstructorArg))
				return KStream.theEmptyStream;
			else
				return cframe;

		}

		public Flowable MatchEmptyTail (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// MatchEmptyResult accepts the NothingSymbol form only with no arguments, and adds no
			// bindings.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.NothingSymbol)) != null )
				return MatchEmptyResult (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchEmptyResult (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;

			else
				return KStream.theEmptyStream;

		}

		public Flowable ApplyEmptyPattern (Environment env, Globals globals)
		{
			// Body of rule 1: calls the SeqSymbol function with an empty argument list.
			return env.lookupVariable(RuleSymbols.SeqSymbol).apply ( (Compound) Compound.nil, (Flowable) null, globals );
		}

		/// <summary>
		/// Rule 0 entry: starts from an empty frame, and the first argument must be a one-argument
		/// IdSymbol form whose argument is bound to RsNameSymbol; for example an IdSymbol form of
		/// n, then r, then a DefSymbol form of n, the constructor marker, p and q binds
		/// RsNameSymbol to n, ReadVarSymbol to r and InitOptSymbol to a segment over p and q.
		/// </summary>
		public Flowable MatchRestSequence (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil)
				return MatchSegmentSymbol (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 1, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;


		}

		public Flowable BindFirstElement (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The second rule-0 argument is bound to ReadVarSymbol; after it exactly one
				// argument, a DefSymbol form, must remain.
				cframe = cframe.addBinding (new Binding (RuleSymbols.ReadVarSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
				return MatchFirstFunctor (exp.car, cframe, env, globals);

		}

		public Flowable MatchFirstFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.DefSymbol)) != null )
				return MatchSegmentTail (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchSegmentTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The definition's first argument must be equalp to the RsNameSymbol value bound by
			// BindSingleVariable, so the IdSymbol form and the DefSymbol form name the same thing.
			if ((exp != Compound.nil) && cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car))
				exp = (Compound) exp.cdr;


			else
				return KStream.theEmptyStream;


			// A constructor marker must come next; whatever follows it, possibly nothing, goes to
			// label 0 and is bound as a segment.
			if (exp != Compound.nil)
				return MatchSegmentFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 0, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchSegmentStart (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentExpression (exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentExpression (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds InitOptSymbol to a SegmentAtom over the definition elements left after the
			// constructor marker.
			return cframe = cframe.addBinding (new Binding (RuleSymbols.InitOptSymbol, (Flowable) new SegmentAtom (((Compound) exp), ((Compound) Compound.nil))));
		}

		public Flowable MatchSegmentFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.ConstructorSymbol)) != null )
				return MatchSegmentEnd (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable MatchSegmentEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp((Sexp)MigrationConstants.SourceConstructorArg))
				return KStream.theEmptyStream;
			else
				return cframe;

		}
		
		public Flowable MatchSegmentSymbol (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)RuleSymbols.IdSymbol)) != null )
				return BindSingleVariable (((Compound) exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;

		}

		public Flowable BindSingleVariable (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding (new Binding (RuleSymbols.RsNameSymbol, (Flowable) exp.car));
				return cframe;
			}

		}

		public Flowable ApplyTemplateBuild (Environment env, Globals globals)
		{
			// Body of rule 0: calls the DefSymbol function with the RsNameSymbol value, the
			// ConstructorSymbol function's result on a one-element list holding
			// TargetConstructorArg, and the NothingSymbol function's result spliced in by
			// crossAppend unless the head of the GenerateCSharpSymbol value is FALSE; the
			// one-element list is built on first use and cached in
			// MigrationConstants.TargetConstructorArgs.
			return env.lookupVariable(RuleSymbols.DefSymbol).apply ( env.lookupVariable(RuleSymbols.RsNameSymbol).crossCons (  env.lookupVariable(RuleSymbols.ConstructorSymbol).apply (MigrationConstants.TargetConstructorArgs!=null ? MigrationConstants.TargetConstructorArgs : (MigrationConstants.TargetConstructorArgs = new Compound ( (Sexp) MigrationConstants.TargetConstructorArg, ((Compound) Compound.nil))), (Flowable) null, globals).crossCons ( (env.lookupVariable(RuleSymbols.GenerateCSharpSymbol).getHead()==Globals.FALSE ? ((Compound) Compound.nil) : env.lookupVariable(RuleSymbols.NothingSymbol).apply ( (Compound) Compound.nil, (Flowable) null, globals) ).crossAppend ( ((Flowable) Compound.nil) ) ) ), (Flowable) null, globals );
		}

		/// <summary>
		/// Continuation dispatcher: the label picks the step, state holds the values captured when
		/// the function or promise was built, and arg is the stream element being mapped.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable __result = null;
			switch ( label )
			{
				case 9:
					// Labels 9, 7, 5 and 2 run a rule body on one frame from the flatmap in apply;
					// the adjoined environment passes through the static
					// InternalFunction.addjoinresult, which is read right after it is written.
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					__result = this.EmitMatchResult (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8:
					// Labels 8 and 6 filter predicate values: any value other than FALSE yields
					// the frame captured in state[0].
					if (arg != Globals.FALSE)
						__result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					__result = this.LookupSecondArgument (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					if (arg != Globals.FALSE)
						__result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					__result = this.ApplyEmptyPattern (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					// The lazy NewSymbol branch of InterleaveMatches.
					__result = this.MatchExpressionEntry ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					// Labels 3, 1 and 0 continue a matcher chain; arg is the frame built so far,
					// and state holds the remaining list, env and globals.
					__result = this.MatchSingleElement ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					__result = this.ApplyTemplateBuild (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					__result = this.BindFirstElement ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					__result = this.MatchSegmentStart ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				default:
					break;
			}
			return __result;
		}
		
		//Constructors for PatternMatchClosure2 
        public PatternMatchClosure2 (int cid, Environment env, Globals globals) : base (env)
        {
       		// Only the id is stored here; env goes to the base constructor, and the bodies adjoin
       		// frames to it.
       		closureid = cid;
        }

		// Apply dispatcher
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable __result = null;
			Flowable tmp = null;
		
			// Each case matches args and, when that yields frames, runs the rule body once on the
			// first frame, or over every frame through call when exp is CallXOperatorSymbol.
			switch(closureid)
			{
				case 3:
					tmp = BindMatchArguments (args, env, globals);

					if (tmp != KStream.theEmptyStream)
					{
						// Outside a CallXOperatorSymbol call only the head frame is used, and any
						// further frames are not evaluated.
						if (exp != RuleSymbols.CallXOperatorSymbol)
							__result = this.EmitMatchResult (env.adjoin((Frame) tmp.getHead()), globals);

						else
							__result = tmp.flatmap (new GenericInternalFunction(this,9,globals));

					}
					break;
				case 2:
					tmp = BindAlternativeArguments (args, env, globals);

					if (tmp != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
							__result = this.LookupSecondArgument (env.adjoin((Frame) tmp.getHead()), globals);

						else
							__result = tmp.flatmap (new GenericInternalFunction(this,7,globals));

					}
					break;
				case 1:
					tmp = BindPairArguments (args, env, globals);

					if (tmp != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
							__result = this.ApplyEmptyPattern (env.adjoin((Frame) tmp.getHead()), globals);

						else
							__result = tmp.flatmap (new GenericInternalFunction(this,5,globals));

					}
					break;
				case 0:
					tmp = MatchRestSequence (args, env, globals);

					if (tmp != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
							__result = this.ApplyTemplateBuild (env.adjoin((Frame) tmp.getHead()), globals);

						else
							__result = tmp.flatmap (new GenericInternalFunction(this,2,globals));

					}
					break;				
				default:
					break;
			}
			// Fallback when matching fails: CallXOperatorSymbol gets the empty stream, any other
			// SymbolAtom is returned as it is, and a non-symbol exp raises
			// OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream)
			{		
				if (exp == RuleSymbols.CallXOperatorSymbol)
					__result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) 
						__result = exp;
				     else
						throw new OutOfTheLanguageException(exp); 
				
			}
			return __result;
			
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but closes over the given environment; the constructor
			// does not read its globals parameter, so null is passed.
			return new PatternMatchClosure2 (closureid, env, null);
		}	
	}
}
