/*
 * Turns a call form into a single ten-argument application of the function bound to m52958.
 * BindCallArguments binds three incoming arguments, and DispatchCall takes the head of the one
 * bound to m51252 and tests it against two patterns. The marked pattern is tried before the plain
 * one. Whichever matches, its bindings are adjoined to the environment, a result is built through
 * the functions bound to m52068 and z149699, and that result is defined as z152251. The five
 * fields of that result are then read back and assembled, in a fixed order, into the argument
 * list. Every matcher signals failure by returning KStream.theEmptyStream, and callers test for it
 * by reference.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;

	
	[System.Serializable()]
	public partial class ConditionalClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Binds the three call arguments, in order, to m49676, m51252 and m49948 in a new frame.
		/// For example, (a b c) gives m49676=a, m51252=b, m49948=c. DispatchCall later reads m51252
		/// from the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the frame returned holds only these bindings.
			// Each addBinding result is reassigned to cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only an exact count of three is accepted. Two or four arguments fall through to the
			// failure value, and so does an empty list.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49676 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51252 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49948 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				// The frame itself is returned as the Flowable result on success.
				return cframe;
			}
			else
			{
				// Arity mismatch is reported with the shared empty stream, not with an exception.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for evaluation; all work happens in DispatchCall with the same env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DispatchCall(env, globals );
		}


		/// <summary>
		/// Chooses between the marked and plain call shapes for the expression bound to m51252. It
		/// extends env with the matched bindings and hands off to the matching Define method. If
		/// neither shape matches, it throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the stream bound to m51252, which is the expression
			// to classify.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51252 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retu = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The marked shape must be tested first. MatchPlainCall accepts any m50608 form with
			// at least one argument, so a marked form would also match the plain shape and would
			// take the plain path if the order were swapped.
			if( (retu = MatchMarkedCall(expr, cframe, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// MatchMarkedCall yields a stream of frames through flatmap, and only its first
				// frame is adjoined here.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu.getHead() );
				return DefineMarkedCallResult( env , globals );
			}
			else if( (retu = MatchPlainCall(expr, cframe, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Reached only when the expression failed the marked test. The plain bindings
				// (m52286 and the segment m51810) are adjoined before DefinePlainCallResult reads
				// them by name.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu.getHead() );
				return DefinePlainCallResult( env , globals );
			}
			else
			{
				// Forms that match neither shape end evaluation with OutOfTheLanguageException
				// carrying Keywords.m49734.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.m49734 );
			}
		}
		/// <summary>
		/// Builds the plain-call result and binds it to z152251 in env. It applies the builder
		/// bound to m52068 to a three-element list: the rest segment m51810, the successor z149699
		/// applied to five SuccessFrame values, and z149699 applied to no arguments. The define is
		/// forced, then ApplyPlainCallResult takes over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePlainCallResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultName = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152251;
			// These three lookups rely on DispatchCall having adjoined the frame that binds m51810
			// and on env already holding m52068 and z149699.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable builder = env.lookupVariable(SymbolCatalog.m52068);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable restArguments = env.lookupVariable(SymbolCatalog.m51810);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable successor = env.lookupVariable(SymbolCatalog.z149699);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound successArguments = null;
			// Keywords.m53044 is a shared static cache for the five-SuccessFrame argument list.
			// DefineMarkedCallResult reads and fills the same field, so whichever path runs first
			// builds it and both reuse it afterwards.
			if( Keywords.m53044 != null ) successArguments = Keywords.m53044;
			else
			{
				// Builds the list by nesting Compound cells from the inside out: five SuccessFrame
				// heads ending in Compound.nil.
				successArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
				Keywords.m53044 = successArguments;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable( resultName, builder.apply(restArguments.crossCons(successor.apply(successArguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons(env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z149699 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ))).forceAllSolutions();
			// The defineVariable stream above is forced before this call, and ApplyPlainCallResult
			// reads z152251 back from the same env.
			return ApplyPlainCallResult(env , globals);
		}
		/// <summary>
		/// Unpacks the five-field result stored in z152251 and calls the function bound to m52958
		/// with a ten-element list. Globals.FALSE goes in the fifth position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPlainCallResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result defined by DefinePlainCallResult is read back, and its head is what must
			// be a segment of five values.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152251 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retu = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty PairFrame, so only the five result fields are added.
			// The local cframe is not used by this call.
			if( (retu = MatchPlainResultSegment(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu.getHead() );
				// The argument order is m49676, m52286, m52870, z152871, FALSE, m52276, z152255,
				// m51252, z152811, m49948. It lines up position by position with the ten names
				// BindTransformArguments binds, so FALSE falls in the z151845 slot and the m51252
				// value falls in the m52978 slot.
				return env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52958 ).apply( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49676 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52286 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52870 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152871 ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52276 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152255 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51252 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152811 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49948 ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))))))))) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
			}
			else
			{
				// A result that is not a five-element segment aborts with the same exception used
				// for unmatched call forms.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.m49734 );
			}
		}
		/// <summary>
		/// Accepts expr only when it is a SegmentAtom. It then binds the segment's elements through
		/// BindPlainResultFields and returns the extended frame or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainResultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retu;
			// The type test comes before the cast. Any other Sexp, a plain Compound included,
			// takes the failure branch at the end.
			if( expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
			{
				retu = BindPlainResultFields(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env , globals);
				// A failed field bind is passed straight up, so the caller sees one failure value
				// whatever the cause.
				if( retu == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu;
				}
			}
			else
			{
				// Non-segment input never reaches the field binder.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds a five-element segment to z152811, m52276, z152255, m52870 and z152871 in that
		/// order. For example, (p q r s t) binds z152811=p and z152871=t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainResultFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly five elements are required. The field order here must stay in step with the
			// order in which ApplyPlainCallResult reads the names.
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152811 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52276 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152255 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52870 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152871 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Recognises an m50608 form for the plain path and passes only its arguments on to
		/// MatchPlainCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// WfeHelper returns null when the functor check fails. On success exp is reassigned to
			// the returned expression, which is then cast to Compound.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m50608 )) != null )
			{
				return MatchPlainCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env , globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to m52286 and the remainder, possibly empty, as a segment under
		/// m51810. For example, (x y z) gives m52286=x and m51810 = segment (y z), while (x) gives
		/// an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// At least one argument is required. That one argument is the only constraint the
			// plain shape puts on its arguments.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52286 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
			}
			else
			{
				// A bare m50608 form with no arguments fails both shapes and leads to the
				// exception in DispatchCall.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points past the first argument and is passed as both parameters.
			return BindPlainCallRest(exp, exp, cframe, env , globals);
		}
		/// <summary>
		/// Wraps all remaining arguments in one SegmentAtom ending in Compound.nil and binds it to
		/// m51810. This binder always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// The rest is bound as one segment value, so DefinePlainCallResult can pass it to
				// the builder as a single argument.
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51810 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ));
		}
		/// <summary>
		/// Same construction as DefinePlainCallResult, over the bindings made by the marked match.
		/// It finishes in ApplyMarkedCallResult instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMarkedCallResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultName = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152251;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable builder = env.lookupVariable(SymbolCatalog.m52068);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable restArguments = env.lookupVariable(SymbolCatalog.m51810);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable successor = env.lookupVariable(SymbolCatalog.z149699);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound successArguments = null;
			// Reuses or fills the Keywords.m53044 cache shared with the plain path.
			if( Keywords.m53044 != null ) successArguments = Keywords.m53044;
			else
			{
				successArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
				Keywords.m53044 = successArguments;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable( resultName, builder.apply(restArguments.crossCons(successor.apply(successArguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons(env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z149699 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ))).forceAllSolutions();
			// The forced define above must complete before this call reads z152251.
			return ApplyMarkedCallResult(env , globals);
		}
		/// <summary>
		/// Marked counterpart of ApplyPlainCallResult. It uses the same five-field unpacking but a
		/// different ten-element argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMarkedCallResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152251 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retu = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (retu = MatchMarkedResultSegment(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu.getHead() );
				// This list differs from the plain one in two positions. The second holds
				// Keywords.m52098, because the marked path never binds m52286 since the marker
				// argument is consumed. The fifth holds Globals.TRUE instead of FALSE.
				return env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52958 ).apply( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49676 ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m52098).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52870 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152871 ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52276 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152255 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51252 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152811 ).crossCons( env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49948 ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))))))))) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.m49734 );
			}
		}
		/// <summary>
		/// Same test as MatchPlainResultSegment: it accepts only a SegmentAtom and delegates to
		/// BindMarkedResultFields, passing failure through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedResultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retu;
			if( expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
			{
				retu = BindMarkedResultFields(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env , globals);
				if( retu == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retu;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds five fields in the same order as BindPlainResultFields. ApplyMarkedCallResult
		/// relies on that order when it reads the names back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkedResultFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152811 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52276 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152255 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52870 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152871 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Recognises the same m50608 functor as MatchPlainCall. What separates the two shapes is
		/// only MatchMarkedCallArguments' test on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m50608 )) != null )
			{
				return MatchMarkedCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env , globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the first argument to be a marker, then defers binding of the rest through
		/// flatmap. It returns a stream of frames, not a single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// An empty result from MatchMarker makes the flatmap below produce nothing, and
				// that lets DispatchCall fall back to the plain shape.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable markerMatches = MatchMarker(exp.car, cframe, env , globals);
				ConditionalClosureAtom target = this;
				// The delayed call on this object is selected by index 26. Its argument array,
				// filled below, must hold the remaining arguments, env and globals in that order.
				int callIndex = (int)26;
				object[] callArguments = new object[3];
				callArguments[0]=exp.cdr;
				callArguments[1]=env;
				callArguments[2]=globals;
				// The function is applied to each frame that MatchMarker produces, and the
				// resulting streams are joined.
				return markerMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArguments));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the arguments that follow the marker as the m51810 segment. The marker itself gets
		/// no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindMarkedCallRest(exp, exp, cframe, env , globals);
		}
		/// <summary>
		/// Same as BindPlainCallRest: everything left becomes one SegmentAtom under m51810, even
		/// when nothing is left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkedCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m51810 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ));
		}
		/// <summary>
		/// A marker is an m52076 form with no arguments. On success the frame comes back unchanged,
		/// because a marker contributes no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m52076 )) != null )
			{
				return MatchEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env , globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty list. For example, an m52076 form carrying any argument fails
		/// here, so the call falls to the plain path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Binds a ten-element list to ten names in a fixed order. The positions match the list
		/// built by the two Apply methods, so the flag sits fifth under z151845 and the value from
		/// m51252 sits eighth under m52978.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTransformArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any other length yields the empty stream. Both Apply methods build lists of exactly
			// ten.
			if (exp.Length() == 10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49676 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52286 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52870 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152871 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				// The fifth element, the TRUE or FALSE flag in the lists built here, is bound to
				// z151845.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z151845 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52276 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152255 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				// The eighth element, the m51252 value in the lists built here, is bound to
				// m52978.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m52978 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.z152811 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.m49948 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines three ConditionalClosureAtom values over this env, built with the integer
		/// arguments 2, 3 and 4, plus the result of EvaluateTypeForm under m52810. Each
		/// defineVariable stream is forced before the next step. SolveClause then continues in the
		/// same env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineHelpers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolCatalog.m52960 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalClosureAtom( 2 , env , globals ))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolCatalog.z152967 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalClosureAtom( 3 , env , globals ))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolCatalog.z152967 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalClosureAtom( 4 , env , globals ))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolCatalog.m52810 , EvaluateTypeForm(env , globals))).forceAllSolutions();
			// Runs only after all four definitions have been forced, so SolveClause sees them in
			// env.
			return SolveClause(env , globals);
		}
	}
}
