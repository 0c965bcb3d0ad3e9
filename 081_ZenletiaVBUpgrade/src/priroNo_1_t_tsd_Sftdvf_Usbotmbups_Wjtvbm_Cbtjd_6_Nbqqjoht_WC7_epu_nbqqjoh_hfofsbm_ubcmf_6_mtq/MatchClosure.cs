/*
 * Matches s-expressions against a fixed pattern and rewrites a matched Call form into an
 * ScMethodCall helper expression. apply dispatches on closureid: id 3 matches the Call pattern, id
 * 1 splits an expression into Functor and Rest and re-evaluates it, and ids 0 and 2 evaluate a
 * single argument. Each matching step checks one functor or length and binds parts into a Frame,
 * and steps are chained by flatmap with GenericInternalFunction continuations that return through
 * call with a numeric label. The empty stream (KStream.theEmptyStream) marks a failed match at
 * every step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	/// <summary>
	/// One class serves several closures: closureid picks the branch in apply, and call is the
	/// entry point for continuations created with a label and a state array.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure: ClosureAtom {
		/// <summary>
		/// Id 3 takes exactly one argument; zero or two or more give the empty stream, which apply
		/// treats as no match. The single argument is bound to Expression in a fresh frame.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals) {
			Frame localframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			localframe = localframe.addBinding(
				new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
			return localframe;
		}
		public Flowable ExecuteQuery(Environment env, Globals globals) {
			 return this.RunQueryBody(env, globals);
		}
		/// <summary>
		/// Only the first matching frame (getHead) is used, so when InterleaveAlternatives yields
		/// both the IsColor TRUE and FALSE frames, the TRUE one produced first by interleave is
		/// assumed to win.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable localexpression = null;
			Frame localframe = PairFrame.nil;
			if ((localexpression = this.MatchHead(exp, localframe, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the frame makes Point1, Point2, Radio, IsColor, Color, Printer and
				// Others visible to the lookups below.
				env = env.adjoin((Frame)localexpression.getHead());
				// Builds the call list z1231405, m231406, New(Constructor(...), Param(Cast Point1,
				// Cast Point2)), Cast Radio, then the optional color part. Each point and Radio is
				// wrapped as Cast(Funcall(Id(...), ForceType(Single(), value)), Integer()). The
				// one-element Id lists are created once, cached in CachedAtoms and reused: m231416
				// serves both Point1 and Radio. The tail is appended only when IsColor is not
				// FALSE, and holds ForceType(Type(m231424), Color).
				return MUtils.the_sexecuting(
					SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
					CachedAtoms.z1231405.crossCons(
					CachedAtoms.m231406.crossCons(
					env.lookupVariable(
					SymbolCatalog.NewKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.ConstructorKeyword).apply(
					CachedAtoms.m231410==null?(CachedAtoms.m231410=new Compound(CachedAtoms.z1231409, Compound.nil)):CachedAtoms.m231410, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.ParamKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.CastKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.IdKeyword).apply(
					CachedAtoms.m231416==null?(CachedAtoms.m231416=new Compound(CachedAtoms.z1231415, Compound.nil)):CachedAtoms.m231416, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.ForceType).apply(
					env.lookupVariable(
					SymbolCatalog.Single).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.Point1).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.IntegerKeyword).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.CastKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.IdKeyword).apply(
					CachedAtoms.z1231421==null?(CachedAtoms.z1231421=new Compound(CachedAtoms.m231420, Compound.nil)):CachedAtoms.z1231421, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.ForceType).apply(
					env.lookupVariable(
					SymbolCatalog.Single).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.Point2).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.IntegerKeyword).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.CastKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(
					SymbolCatalog.IdKeyword).apply(
					CachedAtoms.m231416==null?(CachedAtoms.m231416=new Compound(CachedAtoms.z1231415, Compound.nil)):CachedAtoms.m231416, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.ForceType).apply(
					env.lookupVariable(
					SymbolCatalog.Single).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.Radio).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.IntegerKeyword).apply(
					Compound.nil, (Flowable)null, globals).crossCons(
					Compound.nil)), (Flowable)null, globals).crossCons(
					((env.lookupVariable(SymbolCatalog.IsColor)).getHead()==Globals.FALSE?(Flowable)Compound.nil:env.lookupVariable(
					SymbolCatalog.ForceType).apply(
					env.lookupVariable(
					SymbolCatalog.Type).apply(
					CachedAtoms.m231424==null?(CachedAtoms.m231424=new Compound(CachedAtoms.z1231423, Compound.nil)):CachedAtoms.m231424, (Flowable)null, globals).crossCons(
					env.lookupVariable(
					SymbolCatalog.Color).crossCons(
					Compound.nil)), (Flowable)null, globals)).crossAppend(
					Compound.nil))))), (Flowable)null, globals);
			} else {
				// A failed match yields nil rather than the empty stream.
				localexpression = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Expects (Call first second); the functor check returns null when the head is not Call.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Call)) != null) {
				return this.ProcessExpressionList((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// Each frame from the first argument is passed through label 5, which requires
				// exactly one remaining argument, so a Call with one or three arguments fails.
				return this.ProcessGroupedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
	
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return this.ProcessFunctorCall(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Second argument must be a ParamList form; its arguments go to ProcessArgumentList.
		/// </summary>
		public Flowable ProcessFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamList)) != null) {
				return this.ProcessArgumentList((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The first ParamList argument must be a PointGs pair. Label 4 then binds the next
				// argument to Radio and scans the rest for an optional color.
				return this.ProcessPrefixedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));		
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty list after the pair fails the match, because Radio is required.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(
				new Binding(SymbolCatalog.Radio, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
	
			return this.InterleaveAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// Produces up to two frames. One treats the first remaining item as Color and sets IsColor
		/// to TRUE through label 3. The other always exists, sets IsColor to FALSE and leaves every
		/// item in Others. For example, with (c x) and c passing TestPredicate, the results are
		/// IsColor TRUE with Others (x), and IsColor FALSE with Others (c x).
		/// </summary>
		public Flowable InterleaveAlternatives(Compound exp, Frame cframe, Environment env, Globals globals) {
			Flowable tempflow;
			if (Compound.nil == exp) {
				// No items left: only the IsColor FALSE frame, with Others empty.
				return this.BindFirstAndSegment(new Compound(Globals.FALSE, exp), cframe, env, globals);
			} else {
				tempflow = this.EvaluateMatch(exp.car, cframe, env, globals);
				if (tempflow != KStream.theEmptyStream) {
					// interleave merges the accepted-color frames with the no-color frame, so the
					// TRUE alternative comes first and the FALSE one second.
					return tempflow.flatmap(new GenericInternalFunction(this, 3, exp, env, globals)).interleave((Forzable)this.BindFirstAndSegment(new Compound(Globals.FALSE, exp), cframe, env, globals));
				} else {
					return this.BindFirstAndSegment(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
	
			}
		}
		/// <summary>
		/// Binds the candidate to Color, then keeps the frame only if TestPredicate accepts it.
		/// </summary>
		public Flowable EvaluateMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.FilterMatchResult(this.BindSubject(exp, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// The car of exp is the IsColor flag and the cdr is the list to bind as Others. The cons
		/// built by callers is never nil, so the nil branch is not reached from this class.
		/// </summary>
		public Flowable BindFirstAndSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(
				new Binding(SymbolCatalog.IsColor, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
	
			return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Others gets a SegmentAtom over exp, so it can be spliced as a sequence.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			return cframe = cframe.addBinding(
			new Binding(SymbolCatalog.Others, 
			  new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Runs the predicate in env extended with the candidate frame. A FALSE result drops the
		/// frame, and any other value keeps it.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals) {
			Flowable tempenv;
			
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			
			tempenv = null;
			
			tempenv = this.TestPredicate(
			 env.adjoin((Frame)matchresult), globals);
			
			if (tempenv == KStream.theEmptyStream) {
				tempenv = KStream.theEmptyStream;
			} else if (tempenv.isSingletonStream()) {
				// A singleton result is compared directly with Globals.FALSE.
				tempenv = tempenv == Globals.FALSE ? KStream.theEmptyStream : matchresult;			
			} else {
				// For a multi-valued result, label 2 returns the original frame for each non-FALSE
				// value and the empty stream for each FALSE one.
				tempenv = tempenv.flatmap(new GenericInternalFunction(this, 2, matchresult));
			}
	
			return tempenv;
		}
		/// <summary>
		/// The test is inverted: it returns FALSE when Color equals the result of calling
		/// DefaultValue with no arguments, and TRUE otherwise. A color equal to the default is
		/// therefore not treated as a color.
		/// </summary>
		public Flowable TestPredicate(Environment env, Globals globals) {
			Flowable temp;
			if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Color).crossCons(env.lookupVariable(SymbolCatalog.DefaultValue).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals)).getHead() != Globals.FALSE) {
				Flowable xtemp = Globals.FALSE;
	            temp = xtemp;
			} else temp = Globals.TRUE;
			return temp;
		}
		/// <summary>
		/// Always succeeds: the whole expression, not a sub-part, is bound to Color.
		/// </summary>
		public Flowable BindSubject(Sexp exp, Frame cframe, Environment env, Globals globals) {
				
			cframe = cframe.addBinding(
			new Binding(SymbolCatalog.Color, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Only a PointGs form is accepted here.
		/// </summary>
		public Flowable ProcessPrefixedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PointGs)) != null) {
				return this.BindPairArguments((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The form must have exactly two arguments, bound in order to Point1 and Point2; any
			// other count fails.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(
				new Binding(SymbolCatalog.Point1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(SymbolCatalog.Point2, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The first Call argument must be a Dot form, which BindSingleOperand takes apart.
		/// </summary>
		public Flowable ProcessGroupedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot)) != null) {
				return this.BindSingleOperand((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Dot form must have exactly two parts: the first is bound to Printer and the second
		/// must be an IdMarker form.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
			 	cframe = cframe.addBinding(
			 	  new Binding(SymbolCatalog.Printer, (Flowable)exp.car));
			 	  exp = exp.cdr;
			} else {
			 	return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return this.ProcessOperandItem(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// IdMarker form whose single argument is compared with a cached literal.
		/// </summary>
		public Flowable ProcessOperandItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != null) {
				return this.CheckLiteralMatch((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only with exactly one element that equalp the cached atom m231368, and returns
		/// the frame unchanged because nothing new is bound.
		/// </summary>
		public Flowable CheckLiteralMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedAtoms.m231368))) {
			    return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Id 1 takes exactly one argument; any other count fails.
		/// </summary>
		public Flowable StartSequenceMatch(Compound exp, Environment env, Globals globals) {
			Frame localframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return this.MatchSequenceElement(exp.car, localframe, env, globals);
		}
		public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tempflow = null;
			tempflow = this.MatchCheckedExpression(exp, cframe, env, globals);
		
			// Label 0 adds OriginalStructure, holding the whole input, to each frame.
			return tempflow.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		public Flowable BindInputItem(Sexp exp, Frame cframe, Environment env, Globals globals) {	
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression returns null for input it rejects, which here becomes the empty
		/// stream.
		/// </summary>
		public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return this.BindFirstElement((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits a non-empty list into Functor (its car) and Rest (its cdr as a segment). An empty
		/// list fails.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
			 	cframe = cframe.addBinding(
			 	  new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
			 	  exp = exp.cdr;
			} else {
			 	return KStream.theEmptyStream;
			}
					
			return this.BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			 return cframe = cframe.addBinding(
			 new Binding(SymbolCatalog.Rest, 
			  new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Maps every element of Rest through a new id-2 closure, which evaluates it with
		/// EvalDepthFirst, and stores the list in NewRest. It then evaluates Functor in the
		/// optimized env and applies it to NewRest, storing the result in Result. Each
		/// defineVariable result is forced before the next lookup reads the variable.
		/// </summary>
		public Flowable DefineRuleSolutions(
			 Environment env, Globals globals) {
			((env.defineVariable(SymbolCatalog.NewRest, (env.lookupVariable(SymbolCatalog.MapSegment).apply(new MatchClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), (Flowable)null, globals))))).forceAllSolutions();
			((env.defineVariable(SymbolCatalog.Result, (env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons((env.optimize()).crossCons(Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), (Flowable)null, globals))))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		/// <summary>
		/// Id 2 takes exactly one argument, bound to X.
		/// </summary>
		public Flowable CollectFirstBinding(
			 Compound exp, Environment env, Globals globals) {
			Frame localframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			localframe = localframe.addBinding(
				new Binding(SymbolCatalog.X, (Flowable)exp.car));
			return localframe;
		}
		/// <summary>
		/// Evaluates X depth-first; used by MapSegment for each Rest element.
		/// </summary>
		public Flowable ApplyRuleResults(
			 Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Id 0 takes exactly one argument, bound to X.
		/// </summary>
		public Flowable CollectInitialBinding(
			 Compound exp, Environment env, Globals globals) {
			Frame localframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			localframe = localframe.addBinding(
				new Binding(SymbolCatalog.X, (Flowable)exp.car));
			return localframe;
		}
		/// <summary>
		/// Evaluates X in the optimized env, stores it in Result and returns it.
		/// </summary>
		public Flowable DefineInitialRuleResults(
			 Environment env, Globals globals) {
			((env.defineVariable(SymbolCatalog.Result, (env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons((env.optimize()).crossCons(Compound.nil)), (Flowable)null, globals))))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
	
		/// <summary>
		/// Picks the branch in apply and is preserved by getcopy; call does not use it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env is kept by the base class.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals): base(env) { closureid = cid; }
	
		/// <summary>
		/// exp is the form that invoked the closure. When it is CallXOperator, a failed match
		/// returns the empty stream instead of falling back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable argument = null;
			switch (closureid) {
				case 2:
					argument = this.CollectFirstBinding(args, env, globals);
					// Each branch proceeds only if its argument check succeeded, and then uses
					// only the head frame, except id 1 with CallXOperator.
					if (argument != KStream.theEmptyStream) {
						result = this.ApplyRuleResults(env.adjoin((Frame)argument.getHead()), globals);
					}
					break;
				case 3:
					argument = this.BindOneArgument(args, env, globals);
					if (argument != KStream.theEmptyStream) {
						result = this.ExecuteQuery(env.adjoin((Frame)argument.getHead()), globals);
					}
					break;
				case 1:
					argument = this.StartSequenceMatch(args, env, globals);
					if (argument != KStream.theEmptyStream) {
						// With CallXOperator, every matched frame is rewritten through label 1;
						// otherwise only the first frame is used.
						if (exp != SymbolCatalog.CallXOperator) {
							result = this.DefineRuleSolutions(env.adjoin((Frame)argument.getHead()), globals);
						} else {
							result = argument.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 0:
					argument = this.CollectInitialBinding(args, env, globals);
					if (argument != KStream.theEmptyStream) {
						result = this.DefineInitialRuleResults(env.adjoin((Frame)argument.getHead()), globals);
					}
					break;
			}
		
			// On a failed argument match: CallXOperator yields the empty stream, a symbol is
			// returned unchanged, and any other form throws OutOfTheLanguageException. For an id
			// outside 0 to 3, argument stays null, so this block is skipped and null is returned.
			if (argument == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
						result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Rebinds the same closure id to a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { 
			return new MatchClosure(closureid, env, null); 
		}
		
		/// <summary>
		/// For labels 0, 3, 4 and 5, state holds exp, env and globals, and arg is the frame
		/// produced by the previous step. Label 2 holds only the candidate frame, and label 1 holds
		/// only globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
		    Flowable stream = null;
		    switch (label) {
		        case 5: stream = this.ProcessSingleItem((Compound) state[0], (Frame) arg, 
				  (Environment) state[1], (Globals) state[2]);
		            break;
		        case 4: stream = this.BindHeadAndRest((Compound) state[0], (Frame) arg, 
				  (Environment) state[1], (Globals) state[2]);
		            break;
		        // state[0] is the list whose car passed as Color. The cdr is kept as Others, with
		        // IsColor set to TRUE.
		        case 3: stream = this.BindFirstAndSegment(
				  new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, 
				  (Environment) state[1], (Globals) state[2]);
		            break;
		        // arg is one value of the predicate stream; the candidate frame survives only if
		        // that value is not FALSE.
		        case 2: 
				if (arg != Globals.FALSE) {
				  	stream = (Flowable) state[0];
				} else {
					return KStream.theEmptyStream;
				};
		            break;
		        // The adjoined env is stored in the static InternalFunction.addjoinresult before
		        // DefineRuleSolutions runs for this frame.
		        case 1: 
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				stream = this.DefineRuleSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
		            break;
		        case 0: stream = this.BindInputItem((Sexp) state[0], (Frame) arg, 
				  (Environment) state[1], (Globals) state[2]);
		            break;
		    }
		 
		    return stream;
		}
	}
}
