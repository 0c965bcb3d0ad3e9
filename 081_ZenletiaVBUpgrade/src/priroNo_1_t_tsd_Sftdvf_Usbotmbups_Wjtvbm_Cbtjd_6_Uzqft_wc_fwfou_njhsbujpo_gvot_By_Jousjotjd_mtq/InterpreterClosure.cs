/*
 * Implements five matcher-driven transformations in one closure class, chosen by an integer id and
 * written in continuation style over lazy streams of binding frames. Each apply call first runs a
 * matcher chain of the Bind, Parse and Check methods. The chain walks the argument list and
 * returns either KStream.theEmptyStream or frames that bind pattern variables. A body method then
 * evaluates in the closure's environment adjoined with a matched frame, looks up helper functions
 * by symbol and applies them to build the result. When a matcher must branch or defer, it hands
 * this instance a GenericInternalFunction or GenericPromise holding a label and a state array, and
 * call routes that label to the right continuation. Id 3 returns an id-4 closure that later uses
 * its bindings, and id 0 maps an id-1 closure over a handles clause.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// Each instance carries its captured environment through the base ClosureAtom, plus an id that
	/// selects which matcher and body pair apply runs.
	/// </summary>
	[Serializable]
	public class InterpreterClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply: 0 rebuilds a seven-part sub declaration, 1 splits a string at
		/// an equals character, 2 rebuilds a call argument, 3 captures four values, and 4 migrates
		/// an event declaration using those values.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// Only cid and env are kept. The env is handed to the base class and is the environment
		/// that the matched frames are adjoined to.
		/// </summary>
		public InterpreterClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. If it fails, falls back to the shared tail
		/// below. If it succeeds, evaluates the body either on the first matched frame or, when exp
		/// is SymbolRegistry.CallXOperator, on every matched frame through flatmap.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
		Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// join holds the matcher's stream of frames. The tail after the switch tests it
			// against theEmptyStream, so every handled case must assign it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join = null;
			switch (closureid) {
				// Matches one VbSubDecl form whose third element is a string containing the marker
				// character, then runs the event migration with the values captured by the id-3
				// closure that created this one.
				case 4:
					join = EvaluateSingleExpression(args, env, globals);

					// Both paths below need at least one matched frame. A failed match is handled
					// after the switch.
					if (!(join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// In a normal call only the first solution's frame is used. The
						// CallXOperator path enumerates all of them via continuation label 9.
						if (!(exp == SymbolRegistry.CallXOperator))
						{
							result = RunMainEvaluation(env.adjoin((Frame)join.getHead()), globals);
						}
						else
						{
							result = join.flatmap(new GenericInternalFunction(this, 9, new object[] { globals}) as InternalFunction);
						}
					}
					break;
				// Matches a single string argument split at an equals character and returns the
				// part before it with SuffixString appended. ComputeBodyResult maps this closure
				// over handles entries.
				case 1:
					join = BindOneArgument(args, env, globals);
					
					if (!(join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp == SymbolRegistry.CallXOperator))
						{
							// getHead gives the first split, which is the one at the earliest
							// equals character, because ProcessCharSegmentsLoop scans left to
							// right.
							result = RunSequenceEvaluation(env.adjoin((Frame)join.getHead()), globals);
						}
						else
						{
							result = join.flatmap(new GenericInternalFunction(this, 1, new object[] { globals}) as InternalFunction);
						}
					}
					break;
				// Requires exactly four arguments and yields a new closure rather than a value.
				// There is no CallXOperator branch here.
				case 3:
					join = BindFourArguments(args, env, globals);
					if (!(join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The id-4 closure captures this adjoined environment, so NewMethodName,
						// NewEventParamName, NewEventHandlerName and Codecorrection are visible to
						// its RunMainEvaluation.
						result = CreateSubsequentClosure(env.adjoin((Frame)join.getHead()), globals);
					}
					break;
				// Binds the single argument to Exp and rewrites it through DefineAndEvaluate.
				case 2:
					join = BindSingleArgument(args, env, globals);
					
					if (!(join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = DefineAndEvaluate(env.adjoin((Frame)join.getHead()), globals);
					}
					break;
				// Matches a seven-element VbSubDecl form and rebuilds it with an extended body and
				// rewritten handles clause.
				case 0:
					join = BindFirstArgument(args, env, globals);
					if (!(join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp == SymbolRegistry.CallXOperator))
						{
							result = ExecuteProgramBody(env.adjoin((Frame)join.getHead()), globals);
						}
						else
						{
							result = join.flatmap(new GenericInternalFunction(this, 2, new object[] { globals}) as InternalFunction);
						}
					}
					break;
			}
			
			// Runs for every case whose matcher failed. A CallXOperator call yields no solutions,
			// and a symbol argument is returned unchanged. Any other input is rejected with
			// OutOfTheLanguageException.
			if (join == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == SymbolRegistry.CallXOperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Produces a closure with the same id bound to a different environment, so the same
		/// matcher and body run against new bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new InterpreterClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label picks the resumed method, state holds the values captured
		/// when the continuation was made, and arg is the stream element being processed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
		int label, 
		object[] state, 
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label) {
				case 9:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult before the body runs. This is shared state
					// visible to any code that reads that field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunMainEvaluation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8:
					// Third step of the id-4 matcher: after the inner chain succeeds, the whole
					// original expression is bound to EventDecl.
					result = AddOperandBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					// Second step of BindTwoThenRest: the remaining list after the string element
					// is matched against exactly three more items.
					result = BindThreeArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// After the string split succeeds, the string atom itself is also bound to
					// SubName.
					result = AddStringBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					// Resumes the marker search one element past the position that already
					// produced a solution, starting again from the frame that has no CompName
					// binding.
					result = ProcessSegments((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:
					// Continues the after-marker scan when a per-character check returned more
					// than one frame.
					result = ProcessSegmentsAfterMarker((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					// Deferred alternative of InterleaveSegments: tries the Funcall form of the
					// expression.
					result = ParseSexpArgument((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteProgramBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunSequenceEvaluation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					// Resumes the equals-character search one element past the last split, so
					// later equals characters yield further solutions.
					result = ProcessCharSegmentsLoop((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only when exactly four items are given, binding them in order. The returned
		/// frame is itself the one-solution stream that apply reads with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 4)
			{
				result = result.addBinding(new Binding(SymbolRegistry.NewMethodName, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				result = result.addBinding(new Binding(SymbolRegistry.NewEventParamName, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				result = result.addBinding(new Binding(SymbolRegistry.NewEventHandlerName, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				result = result.addBinding(new Binding(SymbolRegistry.Codecorrection, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The new closure has id 4, so applying it runs the event-migration path with the four
		/// values bound by id 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSubsequentClosure(Environment env, Globals globals)
		{
			return new InterpreterClosure(4, env, globals);
		}
		
		/// <summary>
		/// Succeeds only for a one-element argument list. Both an empty list and a list with a
		/// non-nil cdr yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateAndFlatMap(exp.car, result, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each frame from the sub-declaration match is extended, through label 8, with EventDecl
		/// bound to the whole expression exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = null;
			pattern = CheckFunctorExpression(exp, cframe, env, globals);
			return pattern.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals}) as InternalFunction);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.EventDecl, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// exp is replaced by the result of wfeFunctorCheckExpression. When that result is
		/// non-null, the matcher continues on its cdr, the items after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindTwoThenRest((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Modifiers and Type to the first two items, requires the third to be a string that
		/// splits at a marker, and then, via label 7, requires exactly three more items. Six items
		/// in total are needed after the functor, and any shortfall gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp == Compound.nil;
			if (!test)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			test = exp == Compound.nil;
			if (!test)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			test = exp == Compound.nil;
			if (!test)
			{
				// The remaining tail exp.cdr goes into the continuation state so that each frame
				// from the string match is checked against it separately.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = EvaluateThenFlatmap(exp.car, cframe, env, globals);
				return pattern.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals}) as InternalFunction);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Args, Imps and Code in that order. Any length other than three gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the string element, then adds the SubName binding to each resulting frame through
		/// label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = null;
			pattern = ConvertStringAtom(exp, cframe, env, globals);
			return pattern.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals}) as InternalFunction);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddStringBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.SubName, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Non-string elements fail the match. A string is turned into its list of characters for
		/// the segment scans below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ProcessCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds CompName to the segment from iseg up to exp, then advances exp one character at a
		/// time until a marker position lets SkipLeadingMarker succeed. For example, the characters
		/// a, b, marker, c, d give CompName a b and EventName c d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame before CompName was added is kept so that the resumed search, label 5,
			// rebinds CompName to a longer prefix instead of stacking bindings.
			Frame noresremove = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			SegmentAtom isegatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.CompName, (Flowable) isegatom));
			while (exp != Compound.nil) {
				if ((result = SkipLeadingMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The first successful split is returned at once. Later marker positions are
					// explored lazily through the promise, interleaved into the same stream.
					return result.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, noresremove, env, globals}) as Forzable);
				}
				else
				{
					exp = (Compound) exp.cdr;
					isegatom.setEnd(exp);
				}
			}
			
			// Reached only with exp nil, where SkipLeadingMarker fails, so a string with no marker
			// gives the empty stream.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the current character equals SymbolAtomTable.MarkerChar. It drops
		/// that character and matches the rest as EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SymbolAtomTable.MarkerChar)))
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ProcessSegmentsAfterMarker(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EventName to the segment after the marker and extends it across each following
		/// character that is not the marker. The match succeeds only if the scan reaches the end of
		/// the list, so EventName cannot contain another marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentsAfterMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = null;
			Frame noresremove = cframe;
			SegmentAtom isegatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.EventName, (Flowable) isegatom));
			while (exp != Compound.nil)
			{
				// EnsureNotEmpty returns the frame when the character is not the marker, and the
				// empty stream when it is.
				if ((pattern = EnsureNotEmpty(exp.car, noresremove, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					// A single-frame result just replaces the working frame and the loop
					// continues. Only a multi-frame result needs a flatmap continuation.
					if (pattern.isSingletonStream())
					{
						noresremove = (Frame) pattern.getHead();
					}
					else
					{
						return pattern.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals}) as InternalFunction);
					}
				}
				else
				{
					// A marker character was hit. exp is not nil here, so ReturnFrameIfNil yields
					// the empty stream and this split is rejected.
					return ReturnFrameIfNil(exp, cframe, env, globals);
				}
				isegatom.setEnd(exp);
			}

			return ReturnFrameIfNil(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts CheckNonEmptyEqualsMarker: the frame is passed through when exp is not the
		/// marker, and the empty stream is returned when it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureNotEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(CheckNonEmptyEqualsMarker(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;
		}
		
		/// <summary>
		/// Accepts cframe only when the scan has consumed the whole list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes cframe through only when exp equals SymbolAtomTable.MarkerChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNonEmptyEqualsMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.MarkerChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;
		}
		
		/// <summary>
		/// Performs two calls for their effects, both forced eagerly with their results discarded,
		/// and then returns the migrated event. The two calls activate an extender through
		/// ExtenderManager and register extra init code. The returned value comes from
		/// DefaultRubyEventMigrationFun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainEvaluation(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activator = MUtils.the_sexecuting(SymbolRegistry.ActivateExtender, env.lookupVariable(SymbolRegistry.ExtenderManager));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable classRefHelper = MUtils.the_sexecuting(SymbolRegistry.ScClassRefStr, env.lookupVariable(SymbolRegistry.Helpers));
			// The one-element argument list is built once and cached in
			// SymbolAtomTable.CachedListD. Later calls reuse the same Compound.
			Compound classRefArgs = SymbolAtomTable.CachedListD ?? (SymbolAtomTable.CachedListD = new Compound(SymbolAtomTable.ListItemD, (Compound) Compound.nil));
			(activator.apply(classRefHelper.apply(classRefArgs, (Flowable) null, globals).crossCons(SymbolAtomTable.StringItemE.crossCons(Globals.TRUE.crossCons((Flowable) Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
			// The init code is a PercentCall whose target is this, dotted with two ids, and whose
			// argument is a PercentParam. That PercentParam takes this dotted with the string form
			// of CompName, the prefix before the marker matched in the event string, together with
			// PercentTrue.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initCodeAdder = MUtils.the_sexecuting(SymbolRegistry.AddExtraInitCode, env.lookupVariable(SymbolRegistry.ExtenderManager));
			initCodeAdder.apply(SymbolAtomTable.StringItemE.crossCons(env.lookupVariable(SymbolRegistry.PercentCall).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply(SymbolAtomTable.CachedListE ?? (SymbolAtomTable.CachedListE = new Compound(SymbolAtomTable.StringItemE, (Compound) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply(SymbolAtomTable.CachedListF ?? (SymbolAtomTable.CachedListF = new Compound(SymbolAtomTable.ListItemF, (Compound) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentParam).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.CompName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentTrue).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Curried application: the migration function first receives the four values bound by
			// the id-3 closure, and its result is then applied to the EventDecl expression bound
			// during the match.
			return env.lookupVariable(SymbolRegistry.DefaultRubyEventMigrationFun).apply(env.lookupVariable(SymbolRegistry.NewMethodName).crossCons(env.lookupVariable(SymbolRegistry.NewEventParamName).crossCons(env.lookupVariable(SymbolRegistry.NewEventHandlerName).crossCons(env.lookupVariable(SymbolRegistry.Codecorrection).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals).apply(env.lookupVariable(SymbolRegistry.EventDecl).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Exp. Empty or longer lists give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolRegistry.Exp, (Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// NewParam must be defined and forced before ChangeCalleventparams runs, because its value
		/// is read back from the environment on the following line.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndEvaluate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolRegistry.NewParam, ComputeDefinitionValue(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Matches Exp as a call-keyword form or, failing that, as a Funcall form. On success it
		/// delegates to ComputeSecondDefinition. Otherwise it builds a NewKeyword of the ListItemB
		/// constructor with an argument-less ParamKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeDefinitionValue(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolRegistry.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
			Frame hf = PairFrame.nil;
			// Only the head of the interleaved stream is used, so the call-keyword match wins when
			// both forms would match.
			if (!((h = InterleaveSegments(expression, hf, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)h.getHead());
				return ComputeSecondDefinition(env, globals);
			}
			else
			{
				h = PairFrame.nil;
				env = env.adjoin((Frame)h.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// When Params holds exactly one item, that item, bound as Node, becomes the ParamKeyword
		/// argument. Any other count falls back to an empty ParamKeyword. For example, a call with
		/// two arguments produces the empty form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeSecondDefinition(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolRegistry.Params).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
			Frame hf = PairFrame.nil;
			if (!((h = ExtendWithSegmentValue(expression, PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)h.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.Node).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				h = PairFrame.nil;
				env = env.adjoin((Frame)h.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom and delegates to BindSingleElement on its value. Anything
		/// else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithSegmentValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test;
			if (expr is SegmentAtom)
			{
				test = BindSingleElement(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if (!(test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					cframe = (Frame) test;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds Node only for a one-element list. Zero or two or more elements give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Node, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Funcall alternative is held in a label-3 promise and interleaved after the
		/// call-keyword result, starting from the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame noresremove = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = null;
			pattern = CheckWfeFunctor(exp, cframe, env, globals);
			return pattern.interleave(new GenericPromise(this, 3, new object[] { exp, noresremove, env, globals}) as Forzable);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseFormBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same shape as CheckWfeFunctor but for the Funcall functor: the first item becomes
		/// FunctionRef and the rest becomes Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
			{
				return BindFirstAndRest((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty list after the functor fails, so a FunctionRef is required and Params may be
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params spans from exp to the end of the list. iseg is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Matches the CallKeyword functor and binds FunctionRef and Params like ParseFormBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
			{
				return BindRemainingItems((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exactly one argument and requires it to be a seven-item VbSubDecl form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ParseBindingForm(exp.car, result, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindSevenArguments((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Modifiers, Type, MethodName, Args, Imps, Body and HandlesName in order. Any other
		/// length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Both setVariable calls must run before the final rebuild, since VbSubDecl reads the
		/// updated Body and HandlesName from the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteProgramBody(Environment env, Globals globals)
		{
			// Body becomes a Seq whose first element is the parameter-correction call on ListItemC
			// and Args, followed by the original body items spliced in through crossAppend.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTreeViewNodeClickParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// ComputeBodyResult reads the old HandlesName before this call overwrites it.
			env.setVariable(SymbolRegistry.HandlesName, ComputeBodyResult(env, globals)).forceAllSolutions();
			// Returns a Seq containing a ChangeRubyEventParamsToWfcEvents call. The call takes a
			// two-argument VbArg segment and the rebuilt VbSubDecl, in which MethodName, Args and
			// Imps are reused unchanged and Body and HandlesName carry the new values.
			return env.lookupVariable(SymbolRegistry.Seq).apply(
				env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
					env.lookupVariable(SymbolRegistry.Segment).apply(
						env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons((Flowable) Compound.nil))), (Flowable) null, globals)
						.crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)),
						(Flowable) null, globals)
					.crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)),
					(Flowable) null, globals)
				.crossCons((Flowable) Compound.nil),
				(Flowable) null, globals);
		}
		
		/// <summary>
		/// If HandlesName is a HandlesKeyword form, each entry is mapped through a new id-1 closure
		/// and the results are spliced into a new HandlesKeyword form. Any other value is returned
		/// as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeBodyResult(Environment env, Globals globals)
		{
			 Sexp expre =  env.lookupVariable(SymbolRegistry.HandlesName).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
			 Frame hf = PairFrame.nil;
			if (!((h = ParseArgumentList(expre, hf, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin((Frame)h.getHead());

				// The id-1 closure captures the current environment. For each entry it returns the
				// text before the entry's first equals character with SuffixString appended.
				return env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.MapSegment).apply(new InterpreterClosure(1, env, globals).crossCons(env.lookupVariable(SymbolRegistry.H).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
			}
			else
			{

				h = PairFrame.nil;
				env = env.adjoin((Frame)h.getHead());
				return env.lookupVariable(SymbolRegistry.HandlesName);
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and requires it to be a string that can be split at an
		/// equals character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ProcessStringFormat(exp.car, result, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStringFormat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ProcessCharSegments(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCharSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessCharSegmentsLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Componentname to the prefix before a candidate split point. It advances until
		/// SkipEqualsPrefix succeeds, and each later equals character is reached through the
		/// label-0 promise. For example, x=y=z yields x with y=z first, then x=y with z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCharSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame noresremove = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			SegmentAtom isegatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Componentname, (Flowable) isegatom));
			while (exp != Compound.nil) {
				if ((result = SkipEqualsPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Unlike the marker scan, the remainder after an equals character may contain
					// further equals characters, so every split position is a solution.
					return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, noresremove, env, globals}) as Forzable);
				}
				else
				{
					exp = (Compound) exp.cdr;
					isegatom.setEnd(exp);
				}
			}
			
			// Reached only at the end of the list, where SkipEqualsPrefix fails, so a string
			// without an equals character does not match.
			return SkipEqualsPrefix(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the current character equals SymbolAtomTable.EqualsChar, and binds
		/// everything after it as Eventname.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipEqualsPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SymbolAtomTable.EqualsChar)))
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindLiteralSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Eventname spans the whole rest of the list, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Eventname, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Converts the Componentname segment to a string with StringName and appends
		/// SymbolAtomTable.SuffixString using StringAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceEvaluation(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.Componentname).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(SymbolAtomTable.SuffixString.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Succeeds for a HandlesKeyword form and binds all items after the functor, possibly none,
		/// as the segment H.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.HandlesKeyword)) != null)
			{
				return CollectArgumentSegment((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// H spans from exp to the end of the list. MapSegment in ComputeBodyResult iterates over
		/// this segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.H, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
	}
}
