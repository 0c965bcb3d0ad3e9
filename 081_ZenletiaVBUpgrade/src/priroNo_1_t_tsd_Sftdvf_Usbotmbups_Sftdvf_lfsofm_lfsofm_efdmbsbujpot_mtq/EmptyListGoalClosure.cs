/*
 * Defines three pattern-matching type constructors and the closures their execbody installs. Each
 * constructor's match checks an argument list and returns either a frame of bindings or
 * KStream.theEmptyStream as failure. Its execbody registers a closure under ParserSymbols.ResTo,
 * but only while the environment is not yet initialized. Those closures look up the same names
 * match binds (Cond; Name and Value; Params) and pass them as an argument list to an arrow
 * function found in the environment. Every closure falls back the same way when its arguments
 * don't fit: it returns an empty stream for CallXOperator, returns the expression if it is a
 * symbol, and throws otherwise. ForceSolutionsClosure holds two bodies, picked by closureid, that
 * run several steps in order and force all solutions after each one.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
	[Serializable]
	public class EmptyListGoalClosure : ClosureAtom {
			/// <summary>
			/// Builds the one-element list (Cond) with crossCons onto nil and applies the value of
			/// CcIfArrow to it, passing null as the expression.
			/// </summary>
			public Flowable EvaluateEmptyCall (Environment env, Globals globals) {
				return env.lookupVariable (ParserSymbols.CcIfArrow).apply (env.lookupVariable (ParserSymbols.Cond).crossCons ((Flowable) Compound.nil), null, globals);
			}
/// <summary>
/// Selects which body apply runs; getcopy carries it over so a copy runs the same body.
/// </summary>
public int closureid = 0;

		public EmptyListGoalClosure (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
		}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable t0 = null;
				Flowable t1 = null;
			switch (closureid) {
				// A call with no arguments matches an empty frame, which is adjoined to the
				// captured environment before the body runs; any argument at all marks the call as
				// unmatched.
				case 0: 			if (args == Compound.nil) {
				t1 = PairFrame.nil;
				t0 = EvaluateEmptyCall (env.adjoin ((Frame) t1.getHead ()), globals);
			} else {
				t1 = KStream.theEmptyStream;
			}
			// The unmatched case: an empty stream for CallXOperator, the expression itself if it
			// is a symbol, and an OutOfTheLanguageException for anything else.
			if (t1 == KStream.theEmptyStream) {
				if (exp == ParserSymbols.CallXOperator) {
				t0 = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
				t0 = exp;
			} else {
				throw new OutOfTheLanguageException (exp);
			}
		}
	}  break;
			}
	return t0;
}

	/// <summary>
	/// Rebinds the closure to another environment while keeping closureid; globals is not stored,
	/// so null is passed.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new EmptyListGoalClosure(closureid, env, null);
	}

	}

[Serializable]
	public class UnaryRelationConstructor : TypeConstructor {
			/// <summary>
			/// Binds functor in env to a new constructor; the constructor also binds itself under
			/// RDirective during construction.
			/// </summary>
			public static Flowable DefineUnaryRelation (SymbolAtom functor, Environment env, Globals globals) {
				return env.defineVariable (functor, new UnaryRelationConstructor (env, globals));
			}

			/// <summary>
			/// The IsInitialized check keeps ResTo from being defined again on an environment that
			/// is already set up.
			/// </summary>
			public override void execbody (Environment env, Globals globals) {
				if (!env.IsInitialized()) {
				env.defineMethod (ParserSymbols.ResTo, new EmptyListGoalClosure (0, env, globals));
			}
}

		/// <summary>
		/// Succeeds only for a list of exactly one element, e.g. (x) binds Cond to x, while () and
		/// (x y) both return the empty stream.
		/// </summary>
		public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame aframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				aframe = aframe.addBinding (new Binding (ParserSymbols.Cond,exp.car));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Registers itself under RDirective in e, so a later RDirective definition in the same
		/// environment replaces it.
		/// </summary>
		public UnaryRelationConstructor(Environment e, Globals g) : base (ParserSymbols.CcIf) {
		env = e;
		globals = g;
			type = ParserSymbols.RDirective;
		e.defineVariable (ParserSymbols.RDirective,this);
		}
	}

[Serializable]
	public class AppendSegmentClosure : ClosureAtom {
			/// <summary>
			/// Cons the value of Name onto the Value segment appended to nil, then applies the
			/// value of CcConstArrow to that list.
			/// </summary>
			public Flowable ApplyAppendedSegment (Environment env, Globals globals) {
				return env.lookupVariable (ParserSymbols.CcConstArrow).apply (
				env.lookupVariable (ParserSymbols.Name).crossCons (
				env.lookupVariable (ParserSymbols.Value).crossAppend ((Flowable) Compound.nil)), null, globals);
			}
public int closureid = 0;

		public AppendSegmentClosure (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
		}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable t0 = null;
				Flowable t1 = null;
			switch (closureid) {
				// Same dispatch as EmptyListGoalClosure: no arguments runs the body, anything else
				// goes to the fallback below.
				case 0: 			if (args == Compound.nil) {
				t1 = PairFrame.nil;
				t0 = ApplyAppendedSegment (env.adjoin ((Frame) t1.getHead ()), globals);
			} else {
				t1 = KStream.theEmptyStream;
			}
			if (t1 == KStream.theEmptyStream) {
				if (exp == ParserSymbols.CallXOperator) {
				t0 = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
				t0 = exp;
			} else {
				throw new OutOfTheLanguageException (exp);
			}
		}
	}  break;
			}
	return t0;
}

	public override ClosureAtom getcopy(Environment env) {
		return new AppendSegmentClosure(closureid, env, null);
	}

	}

[Serializable]
	public class SegmentRelationConstructor : TypeConstructor {
			public static Flowable DefineSegmentRelation (SymbolAtom functor, Environment env, Globals globals) {
				return env.defineVariable (functor, new SegmentRelationConstructor (env, globals));
			}

			public override void execbody (Environment env, Globals globals) {
				if (!env.IsInitialized()) {
				env.defineMethod (ParserSymbols.ResTo, new AppendSegmentClosure (0, env, globals));
			}
}

		/// <summary>
		/// Needs at least one element: for (a b c), Name is bound to a and the tail (b c) goes to
		/// BindSegment; an empty list fails.
		/// </summary>
		public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame aframe = PairFrame.nil;
				if (exp != Compound.nil) {
				aframe = aframe.addBinding (new Binding (ParserSymbols.Name,exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
				return BindSegment (exp,exp,aframe,env,globals);
		}

		/// <summary>
		/// The SegmentAtom starts at exp and ends at Compound.nil, so it covers the whole remaining
		/// tail, e.g. (b c); an empty tail gives an empty segment, and this step never fails.
		/// </summary>
		public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				return cframe = cframe.addBinding (new Binding (ParserSymbols.Value,new SegmentAtom (exp, Compound.nil)));
		}

		public SegmentRelationConstructor(Environment e, Globals g) : base (ParserSymbols.CcConst) {
		env = e;
		globals = g;
			type = ParserSymbols.RDirective;
		e.defineVariable (ParserSymbols.RDirective,this);
		}
	}

[Serializable]
	public class FlattenClosure : ClosureAtom {
			/// <summary>
			/// Appends the Params segment to nil and applies the value of ParamArrow to the
			/// resulting list.
			/// </summary>
			public Flowable ApplyFlattened (Environment env, Globals globals) {
				return env.lookupVariable (ParserSymbols.ParamArrow).apply (
				env.lookupVariable (ParserSymbols.Params).crossAppend ((Flowable) Compound.nil), null, globals);
			}
public int closureid = 0;

		public FlattenClosure (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
		}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable t0 = null;
				Flowable t1 = null;
			switch (closureid) {
				case 0: 			if (args == Compound.nil) {
				t1 = PairFrame.nil;
				t0 = ApplyFlattened (env.adjoin ((Frame) t1.getHead ()), globals);
			} else {
				t1 = KStream.theEmptyStream;
			}
			if (t1 == KStream.theEmptyStream) {
				if (exp == ParserSymbols.CallXOperator) {
				t0 = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
				t0 = exp;
			} else {
				throw new OutOfTheLanguageException (exp);
			}
		}
	}  break;
			}
	return t0;
}

	public override ClosureAtom getcopy(Environment env) {
		return new FlattenClosure(closureid, env, null);
	}

	}

[Serializable]
	public class SequenceRelationConstructor : TypeConstructor {
			public static Flowable DefineSequenceRelation (SymbolAtom functor, Environment env, Globals globals) {
				return env.defineVariable (functor, new SequenceRelationConstructor (env, globals));
			}

			public override void execbody (Environment env, Globals globals) {
				if (!env.IsInitialized()) {
				env.defineMethod (ParserSymbols.ResTo, new FlattenClosure (0, env, globals));
			}
}

		/// <summary>
		/// Starts the scan with the full list as both the current position and the segment start.
		/// </summary>
		public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame aframe = PairFrame.nil;
				return MatchSequence (exp,exp,aframe,env,globals);
		}

		/// <summary>
		/// Walks exp from left to right, checking each element against the type RExpression. The
		/// frame used for those checks, t1, does not hold the Params binding; cframe does.
		/// </summary>
		public Flowable MatchSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				Flowable t0 = null;
				Frame t1 = cframe;
				// The segment begins empty (start iseg, end exp) and is already bound before the
				// loop, so every setEnd below extends the value that the returned frame holds.
				SegmentAtom t2 = new SegmentAtom (iseg, exp); 
				cframe = cframe.addBinding (new Binding (ParserSymbols.Params,t2));
				while (exp != Compound.nil) {
				// CheckSegmentType returns either the frame it was given or the empty stream, so a
				// failed element ends the scan.
				if ((t0 = CheckSegmentType (exp.car,t1,env,globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (t0.isSingletonStream()) {
				t1 = (Frame) t0.getHead ();
			} else {
				// For a stream of several frames, matching resumes separately for each one through
				// call label 0, with the advanced exp and the original iseg, so each branch builds
				// its own segment.
				return t0.flatmap (new GenericInternalFunction (this, 0, new object[] { exp, iseg, env, globals }));
			}
		} else {
				// Reached with exp still non-nil, so FinishSequence returns the empty stream and
				// the whole match fails, e.g. when the second element of (x 5) is not an
				// RExpression.
				return FinishSequence (exp,cframe,env,globals);
			}
				// Moves the segment end past the element just accepted: after (x y) is consumed,
				// Params spans both elements.
				t2.setEnd (exp);
		}
			// Reached only once exp is nil, so this returns cframe; an empty input list matches
			// with an empty Params segment.
			return FinishSequence (exp,cframe,env,globals);
		}

		/// <summary>
		/// The frame is returned unchanged; this is only a pass-or-fail check and adds no bindings.
		/// </summary>
		public Flowable CheckSegmentType (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)) {
				return KStream.theEmptyStream;
			}
				return cframe;
		}

		public Flowable FinishSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for flatmap in MatchSequence: state holds exp, iseg, env and globals in
		/// that order, and arg is one frame from the stream.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg) {
				Flowable t0 = null;
			switch (label) {
				case 0:  t0 = MatchSequence ((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);  break;
			}
				return t0;
		}

		/// <summary>
		/// Registers itself under RConstructorParam in e, not under RDirective as the other two
		/// constructors do.
		/// </summary>
		public SequenceRelationConstructor(Environment e, Globals g) : base (ParserSymbols.Param) {
		env = e;
		globals = g;
			type = ParserSymbols.RConstructorParam;
		e.defineVariable (ParserSymbols.RConstructorParam,this);
		}
	}

[Serializable]
	public class ForceSolutionsClosure : ClosureAtom {
			/// <summary>
			/// Copies UserType into a new NewUserType binding. If
			/// IsCurrentMigrationToNewNetPlatform, called with no arguments, yields Globals.FALSE
			/// (compared by reference), the value is left alone. Otherwise NewUserType is reset to
			/// GetNewNetPlatformName applied to it. Each step forces all its solutions before the
			/// next lookup reads the name.
			/// </summary>
			public Flowable RunForcedQuery (Environment env, Globals globals) {
				((Sexp) env.defineVariable (ParserSymbols.NewUserType, env.lookupVariable (ParserSymbols.UserType))).forceAllSolutions ();
				((object) env.lookupVariable (ParserSymbols.IsCurrentMigrationToNewNetPlatform).apply ((Compound) Compound.nil, null, globals).getHead () == (object) Globals.FALSE ?
					Globals.TRUE : env.setVariable (ParserSymbols.NewUserType,
				env.lookupVariable (ParserSymbols.GetNewNetPlatformName).apply (
				env.lookupVariable (ParserSymbols.NewUserType).crossCons ((Flowable) Compound.nil), null, globals))).forceAllSolutions ();
				// The final call passes the list CutNamespace, NewUserType, then the spliced
				// Assigns elements to the value of ConstructorArrow.
				return env.lookupVariable (ParserSymbols.ConstructorArrow).apply (
				env.lookupVariable (ParserSymbols.CutNamespace).crossCons (
				env.lookupVariable (ParserSymbols.NewUserType).crossCons (
				env.lookupVariable (ParserSymbols.Assigns).crossAppend ((Flowable) Compound.nil))), null, globals);
			}

			/// <summary>
			/// Same one-element rule as UnaryRelationConstructor.match, but binds TypeSymbol; any
			/// other length returns the empty stream.
			/// </summary>
			public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals) {
				Frame aframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				aframe = aframe.addBinding (new Binding (ParserSymbols.TypeSymbol,exp.car));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Defines NewConstructor as Constructor applied to (TypeSymbol). It then applies the
			/// result of MUtils.the_sexecuting for SetCutNamespace, and then for SetIsAStruct, on
			/// it to the current CutNamespace and IsAStruct values. Each step is forced, and
			/// NewConstructor is returned.
			/// </summary>
			public Flowable RunSetupQuery (Environment env, Globals globals) {
				((Sexp) env.defineVariable (ParserSymbols.NewConstructor,
				env.lookupVariable (ParserSymbols.Constructor).apply (
				env.lookupVariable (ParserSymbols.TypeSymbol).crossCons ((Flowable) Compound.nil), null, globals))).forceAllSolutions ();
				MUtils.the_sexecuting (ParserSymbols.SetCutNamespace,env.lookupVariable (ParserSymbols.NewConstructor)).apply (
				env.lookupVariable (ParserSymbols.CutNamespace).crossCons ((Flowable) Compound.nil), null, globals).forceAllSolutions ();
				MUtils.the_sexecuting (ParserSymbols.SetIsAStruct,env.lookupVariable (ParserSymbols.NewConstructor)).apply (
				env.lookupVariable (ParserSymbols.IsAStruct).crossCons ((Flowable) Compound.nil), null, globals).forceAllSolutions ();
				return env.lookupVariable (ParserSymbols.NewConstructor);
			}
public int closureid = 0;

		public ForceSolutionsClosure (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
		}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable t0 = null;
				Flowable t1 = null;
			switch (closureid) {
				// Body 1 takes no arguments; body 0 takes exactly one. A closureid outside 0 and 1
				// leaves both temporaries null, skips the fallback and returns null.
				case 1:  if (args == Compound.nil) {
				t1 = PairFrame.nil;
				t0 = RunForcedQuery (env.adjoin ((Frame) t1.getHead ()), globals);
			} else {
				t1 = KStream.theEmptyStream;
			}
			break; 
				// The single argument is bound as TypeSymbol in a frame that is adjoined to the
				// captured environment, so RunSetupQuery can look it up.
				case 0:  t1 = BindSingleArgument (args, env, globals);
			if (t1 != KStream.theEmptyStream) { 
				t0 = RunSetupQuery (env.adjoin ((Frame) t1.getHead ()), globals);
			}
			break;
			}
			// Both bodies share this fallback for argument lists their pattern rejected.
			if (t1 == KStream.theEmptyStream) {
				if (exp == ParserSymbols.CallXOperator) {
				t0 = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
				t0 = exp;
			} else {
				throw new OutOfTheLanguageException (exp);
			}
		}
	}
	return t0;
}

	public override ClosureAtom getcopy(Environment env) {
		return new ForceSolutionsClosure(closureid, env, null);
	}

	}

}
