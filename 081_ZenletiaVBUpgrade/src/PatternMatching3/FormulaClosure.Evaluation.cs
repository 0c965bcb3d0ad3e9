/*
 * Checks whether the value bound to Value matches a pattern, and rebuilds a VbObjectMarker form
 * with one computed VbProp entry added. ExecuteQuery asks TestSatisfiable whether the head of
 * Value is a segment whose elements all match. The answer decides whether the string made from
 * Value is also passed through StringToNumber before it is stored as ResultValue. The output is
 * then built from Type, Name, Props1, the new VbProp entry and Props2. The matchers pass binding
 * frames along as streams: KStream.theEmptyStream means failure, and a frame itself stands for one
 * solution. flatmap or interleave, with GenericInternalFunction and GenericPromise, continue the
 * match on each frame. The segment matchers walk a list by widening a SegmentAtom bound in the
 * frame one element at a time, trying the rest of the pattern at each split.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
	public partial class FormulaClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		#region Callable methods

		/// <summary>
		/// The define step must run before the return statement, because the list built there reads
		/// ResultValue back from env. When the head of TestSatisfiable's result is Globals.FALSE,
		/// ResultValue is StringKeyword applied to Value's elements. Otherwise that string is
		/// wrapped in a one-element list and given to StringToNumber. forceAllSolutions is called
		/// on the defined value before the result list is assembled.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.ResultValue, (object)TestSatisfiable(env, globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Value).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)  :env.lookupVariable(ParserSymbols.StringToNumber).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Value).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) ) ).forceAllSolutions();
			// The argument list for VbObjectMarker is, in order: Type, Name, Props1's elements,
			// one VbProp application, then Props2's elements. The VbProp application takes two
			// arguments: a string and ResultValue. The string is StringKeyword applied to a fixed
			// run of character atoms from SexpressionAtomTable followed by Prop's elements.
			// crossAppend onto Compound.nil splices a bound list's elements in place, while
			// crossCons puts one item at the front.
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharC2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharO).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharL2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharU).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharM).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharN2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharS2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharOpenParen).crossCons(env.lookupVariable(ParserSymbols.Prop).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))))))))) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.ResultValue).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
		}

		/// <summary>
		/// Returns Globals.TRUE or Globals.FALSE according to whether the head of Value matches,
		/// starting from PairFrame.nil with no bindings. Only whether the match stream is empty
		/// matters; the frames it yields are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSatisfiable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0 = env.lookupVariable(ParserSymbols.Value ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is tested by identity against KStream.theEmptyStream, because the matchers
			// in this file return that shared instance whenever nothing matches.
			if( !( (object)( tmp0 = EvaluateSegmentAtom( exp0, frame0, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				tmp0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Only a SegmentAtom can match. Its segmentValue, the compound it covers, goes to
		/// EvaluateCompound, and any other expression fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
				return EvaluateCompound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp ).segmentValue(), cframe, env, globals );
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a list whose first element passes MatchSexpPattern, then continues on each
		/// resulting frame with the rest of the list. An empty list yields no solutions, so an
		/// empty segment in Value makes TestSatisfiable return FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				FormulaClosure instance0 = this;
				int method0 = 44;
				// The array holds the tail, the whole list, env and globals in that order. flatmap
				// applies the GenericInternalFunction built from them to each frame that
				// MatchSexpPattern produces.
				object[] args0 = new object[4];
				args0[0] = exp.cdr;
				args0[1] = exp;
				args0[2] = env;
				args0[3] = globals;
				return MatchSexpPattern( exp.car, cframe, env, globals ).flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks that every element of exp passes MatchAtomType, carrying the frame through the
		/// loop. A single-frame result is unwrapped and the loop goes on without building a
		/// continuation. A multi-frame result hands the remaining elements to a flatmap
		/// continuation and leaves the loop. Example with (d1 d2), both of type PropDigit: each
		/// test yields the frame, exp reaches nil, and cframe is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
			while( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if( !( (object)( tmp0 = MatchAtomType( exp.car, frame0, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) {
					exp = exp.cdr;
					// MatchAtomType hands back the frame it was given, so whether that frame
					// counts as a singleton stream picks between the cheap loop and the
					// continuation path.
					if (!tmp0.isSingletonStream()) {
						FormulaClosure instance0 = this;
						int method0 = 43;
						object[] args0 = new object[4];
						args0[0] = exp;
						args0[1] = iseg;
						args0[2] = env;
						args0[3] = globals;
						return tmp0.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
					} else {
						// The single frame becomes the input frame for the next element.
						frame0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp0.getHead();
					}
				} else {
					// exp is still non-nil when an element fails, so this call always gives the
					// empty stream.
					return ReturnFrameIfNil( exp, cframe, env, globals );
				}
			}
			// Reached only after every element passed; exp is nil here, so the original cframe is
			// returned as the one solution.
			return ReturnFrameIfNil( exp, cframe, env, globals );
		}

		/// <summary>
		/// This is a type test only. It binds nothing, and the frame passes through unchanged when
		/// exp is of type PropDigit under env. The frame itself then serves as the one-solution
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType( ParserSymbols.PropDigit, exp, env, globals ) ) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return  cframe ;
		}

		/// <summary>
		/// The body is identical to MatchAtomType's. EvaluateCompound uses it for the first element
		/// of the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpPattern( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType( ParserSymbols.PropDigit, exp, env, globals ) ) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return  cframe ;
		}

		/// <summary>
		/// Succeeds only when the list has been fully consumed; any element left over makes the
		/// match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				return  cframe ;
			}return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts from an empty frame and matches the first conjunct with z1122519. Every frame
		/// then passes through two flatmap continuations in turn: the first gets only env and
		/// globals, the second also the remaining conjuncts. An empty conjunction yields no
		/// solutions rather than one empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=z1122519( exp.car, cframe, env, globals );
				FormulaClosure instance1 = this;
				int method1 = 24;
				object[] args1 = new object[2];
				args1[0] = env;
				args1[1] = globals;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1=tmp0.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance1, method1, args1) ) ;
				FormulaClosure instance0 = this;
				int method0 = 41;
				object[] args0 = new object[3];
				args0[0] = exp.cdr;
				args0[1] = env;
				args0[2] = globals;
				return tmp1.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Name to the first element of exp, then searches the rest for a Props1 split. An
		/// empty list fails before anything is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The rest of the list is passed both as the scan position and as the start of the
			// Props1 segment, so Props1 begins right after the element bound to Name.
			return BindSegmentAtom( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Tries each split of exp into a Props1 prefix and a remainder that EvaluateFirstTerm
		/// accepts, shortest prefix first. Example on (a b c): Props1 is empty and (a b c) is
		/// tried. On failure Props1 becomes (a) and (b c) is tried, then (a b) with (c), and
		/// finally (a b c) with the empty remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=null;
			// The SegmentAtom runs from iseg up to exp and starts empty. setEnd widens it in
			// place, so the Props1 binding added to cframe follows it without rebinding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom un0_fn0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props1,un0_fn0));
			while( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// EvaluateFirstTerm sees the frame that already holds Props1 at its current width.
				if( !( (object)( tmp0 = EvaluateFirstTerm( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) {
					FormulaClosure instance0 = this;
					int method0 = 40;
					object[] args0 = new object[5];
					args0[0] = exp;
					args0[1] = iseg;
					// The promise gets the current position, the segment start and frame0, the
					// frame from before Props1 was bound. interleave merges its solutions with
					// those of the split just found.
					args0[2] = frame0;
					args0[3] = env;
					args0[4] = globals;
					return tmp0.interleave( (Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( instance0, method0, args0) ) ;
				}exp = exp.cdr;
				// Widening here keeps Props1 equal to every element skipped so far.
				un0_fn0.setEnd(exp);
			}
			// Reached only when no split matched. exp is nil, which EvaluateFirstTerm rejects, so
			// this call returns the empty stream.
			return EvaluateFirstTerm( exp, cframe, env, globals );
		}

		/// <summary>
		/// Matches the first element with EvaluateFunctor and continues on each frame with the
		/// remaining elements through a flatmap continuation. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstTerm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=EvaluateFunctor( exp.car, cframe, env, globals );
				FormulaClosure instance0 = this;
				int method0 = 39;
				object[] args0 = new object[3];
				args0[0] = exp.cdr;
				args0[1] = env;
				args0[2] = globals;
				return tmp0.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Props2 to all of exp as one segment and succeeds once with the extended frame. The
		/// list's contents are not checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return BindAtomBinding( exp, exp, cframe, env, globals );
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
		}

		/// <summary>
		/// A null from wfeFunctorCheckExpression means the VbProp functor check failed. A non-null
		/// result is treated as a compound, and its cdr, the arguments, goes to EvaluateRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,ParserSymbols.VbProp ))!=null ) {
				return EvaluateRest( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals );
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument with EvaluateAlternatives and continues with the remaining
		/// arguments on each frame. A VbProp term with no arguments fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=EvaluateAlternatives( exp.car, cframe, env, globals );
				FormulaClosure instance0 = this;
				int method0 = 38;
				object[] args0 = new object[3];
				args0[0] = exp.cdr;
				args0[1] = env;
				args0[2] = globals;
				return tmp0.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Prop to all of exp through BindSegmentTail. Like EvaluateSegmentSequence, it
		/// succeeds once and does not check the contents.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return BindSegmentTail( exp, exp, cframe, env, globals );
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Prop,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
		}

		/// <summary>
		/// Takes the solutions of z1122531 on exp and interleaves them with a GenericPromise built
		/// from the same exp and starting frame. Both branches therefore begin from the same
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=null;
			tmp0=z1122531( exp, cframe, env, globals );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance0 = tmp0;
			FormulaClosure instance1 = this;
			int method0 = 37;
			object[] args0 = new object[4];
			args0[0] = exp;
			args0[1] = frame0;
			args0[2] = env;
			args0[3] = globals;
			return instance0.interleave( (Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( instance1, method0, args0) ) ;
		}

		/// <summary>
		/// Delegates to EvaluateStringAtom, so only a StringAtom can match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return EvaluateStringAtom( exp, cframe, env, globals );
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAtomSexp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return z1122583( exp, cframe, env, globals );
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNode( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return m122566( exp, cframe, env, globals );
		}

		/// <summary>
		/// Matches exp with z1122559 and continues on each frame through a flatmap continuation
		/// that carries only env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=z1122559( exp, cframe, env, globals );
			FormulaClosure instance0 = this;
			int method0 = 31;
			object[] args0 = new object[2];
			args0[0] = env;
			args0[1] = globals;
			return tmp0.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( instance0, method0, args0) ) ;
		}

		/// <summary>
		/// A StringAtom is matched as the character list returned by toCharList; any other
		/// expression fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if( (object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ) {
				return EvaluateCharList( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp ).toCharList(), cframe, env, globals );
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return EvaluateCharSequence( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Splits the character list the same way BindSegmentAtom splits terms: it binds the
		/// growing prefix to Column2 and tests the remaining characters with m122588. Example on (x
		/// y): Column2 is empty and (x y) is tested, then (x) with (y), and last (x y) with the
		/// empty list. m122588's answer on that empty remainder decides whether a full-length
		/// Column2 can match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0=null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom un0_fn0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// Column2 is bound before the loop, so every m122588 call sees the prefix as it stands
			// at that split.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Column2,un0_fn0));
			while( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if( !( (object)( tmp0 = m122588( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) {
					FormulaClosure instance0 = this;
					int method0 = 33;
					object[] args0 = new object[5];
					args0[0] = exp;
					args0[1] = iseg;
					// frame0 is the frame from before Column2 was bound. The promise gets it
					// together with the current position and the segment start.
					args0[2] = frame0;
					args0[3] = env;
					args0[4] = globals;
					return tmp0.interleave( (Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise( instance0, method0, args0) ) ;
				}exp = exp.cdr;
				// Widening in place also updates the Column2 binding already held in cframe.
				un0_fn0.setEnd(exp);
			}
			// Runs with exp at nil after every shorter split failed, trying the whole list as
			// Column2.
			return m122588( exp, cframe, env, globals );
		}

		#endregion
	}
}
