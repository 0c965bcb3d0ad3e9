/*
 * Defines three statement forms for a pattern-matching rewrite runtime. One recognizes a control
 * part, a statement and a trailing run of identifiers, and registers under ParserSymbols.For. The
 * other two each recognize exactly two parts, under Using and While. Each TypeConstructor's match
 * checks a compound's elements with AMHelper.isType and returns either a frame of bindings or
 * KStream.theEmptyStream. Its execbody installs closures as methods of an environment that is not
 * yet initialized. Those closures later read the bound parts back by name and pass them, rebuilt
 * as a list, to a target looked up in the environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	/// <summary>
	/// Closure used as a method of the For form. closureid picks one of three behaviours: 0 for
	/// SetForeachInfo, 1 for CloneInfo and 2 for ResTo, matching the ids
	/// SegmentPatternConstructor2.execbody passes in.
	/// </summary>
	[System.Serializable]
	public class IterationClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rebuilds the matched For form and hands it to the value bound to ForTarget. The argument
		/// list is ForControlName, then ForStatement, then the elements of the Next segment. For
		/// example, a control c, statement s and identifiers a b give the list (c s a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossAppend splices the contents of Next into the list instead of adding it as one
			// element, so an empty segment adds nothing.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForTarget).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForControlName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForStatement).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Next).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument. For a one-element list it returns a frame binding OtherFor
		/// to that element; for nil or a list of two or more it returns the empty stream, which
		/// apply treats as an arity mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reads as: args is not nil and has nothing after its first element. For example, (x)
			// passes, while () and (x y) do not.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				__newFrame = __newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.OtherFor, exp.car));
				return __newFrame;
			}
			else
			{
				// The empty stream here is compared by reference in apply, so it must be this
				// exact shared instance.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls the SetForeachInfo method with one argument: the value MUtils.the_sexecuting
		/// builds from the ForeachInfo symbol and the OtherFor value bound by MakeSingleFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.SetForeachInfo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForeachInfo, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.OtherFor)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same one-argument check as MakeSingleFrame, but it binds the argument to NewForeachInfo
		/// for SetFromHead to read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				__newFrame = __newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.NewForeachInfo, exp.car));
				return __newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Overwrites the ForeachInfo variable with the single argument that MakeHeadFrame bound.
		/// execbody sets ForeachInfo to nil each time it runs, so this is how the value changes
		/// afterwards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFromHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForeachInfo, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.NewForeachInfo));
		}
		
		/// <summary>
		/// Selects the branch in apply; ids outside 0 to 2 match no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base closure.
		/// </summary>
		public IterationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Each case first builds a frame from args. On success it runs the case's body in this.env
		/// extended with that frame. On an arity mismatch newframe is left as the empty stream, and
		/// the shared fallback below decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			switch(this.closureid)
			{
				
				// ResTo takes no arguments, so it succeeds only when args is nil.
				case 2:  if(!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// An empty frame is adjoined so the body runs in a fresh scope. Names still
					// resolve through this.env.
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = BuildEmptyCase(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newframe.getHead()), globals);

				}
				else
				{
					// Any argument makes ResTo fail, and the fallback below handles it.
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				
				// CloneInfo: bind the one argument, then forward it to SetForeachInfo through
				// ApplyToHead.
				case 1:  newframe = MakeSingleFrame(args, this.env, globals);
				if(newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					__result = ApplyToHead(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newframe.getHead()), globals);

				}
				break;
				
				// SetForeachInfo: bind the one argument, then store it into ForeachInfo.
				case 0:  newframe = MakeHeadFrame(args, this.env, globals);
				if(newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					__result = SetFromHead(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newframe.getHead()), globals);

				}
				break;
				
			}
			// Fallback when the arguments did not fit. When exp is the CallXOperator symbol the
			// call simply yields no result. When exp is any other symbol, that symbol is returned
			// as the value. Anything else is rejected with OutOfTheLanguageException.
			if(newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The comparison is by reference against the shared symbol object.
				if(exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.CallXOperator)
				{
					__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						__result = exp;

					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return __result;
		}
		
		/// <summary>
		/// Produces a closure with the same closureid bound to the given environment, so the same
		/// behaviour runs against another object's bindings. globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.IterationClosure(this.closureid, env, null);
		}
		
		
	}
	
	/// <summary>
	/// Pattern constructor for the For form. It matches a compound whose elements are an
	/// RForControl, an RStatement, and then zero or more RIdentifier elements. The parts are bound
	/// to ForControlName, ForStatement and Next.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternConstructor2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Creates an instance in env and binds it under functor. The constructor also binds the
		/// instance under RStatement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.SegmentPatternConstructor2(env, globals));
		}
		
		/// <summary>
		/// Builds the per-object environment for a matched For form. The three methods are defined
		/// only while the environment is uninitialized, so repeated calls do not redefine them.
		/// ForeachInfo is reset to nil on every call.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				// Ids 0, 1 and 2 here select the branches of IterationClosure.apply.
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.SetForeachInfo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.IterationClosure(0, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.CloneInfo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.IterationClosure(1, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.IterationClosure(2, env, globals));
			}
			// ForeachInfo starts as nil and is later replaced through SetForeachInfo.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForeachInfo, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		
		/// <summary>
		/// Consumes the first two elements in a fixed order: the control, then the statement.
		/// Either a missing element or a type mismatch ends the match with the empty stream. The
		/// remainder goes to BuildSegmentFrame. For example, (c s a b) binds c and s and leaves (a
		/// b) for the segment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RForControl, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForControlName, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Advancing exp after each accepted element is what lets the next check look at
				// the following position.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ForStatement, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The remainder is passed twice. One copy is the cursor that advances; the other stays
			// fixed as the start of the segment bound to Next.
			return BuildSegmentFrame(exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements and requires each to be an RIdentifier. It returns cframe
		/// with Next bound to the segment once the walk reaches nil, or the empty stream at the
		/// first non-identifier. For (a b) the segment covers a and b; for nil it is empty and the
		/// match still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			// iframe is the frame without the Next binding, and it is the one passed to
			// CheckSegmentHead. cframe is the frame that gets Next and is returned at the end.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			// The segment object is bound once and then mutated through setEnd. The binding
			// therefore always reflects how far the walk has got.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Next, seg));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty result means the current element is accepted. The result may hold
				// more than one frame, which is handled in the branch below.
				if((__result = CheckSegmentHead(exp.car, iframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With one frame the walk continues in this loop using that frame. With
					// several, each one is resumed separately.
					if(__result.isSingletonStream())
					{
						iframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) __result.getHead();
					}
					else
					{
						// Resumes the walk once for every frame in the result through call with
						// label 0. The state array holds the already-advanced cursor, the segment
						// start, env and globals. Each resumed call builds a new segment from iseg
						// to the current position and rebinds Next on the frame it receives.
						return __result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// FinishSegment sees a non-nil cursor here, so a non-identifier element in the
					// tail fails the whole match.
					return FinishSegment(exp, cframe, env, globals);
				}
				
				// Moves the segment end past the element just accepted. After a in (a b), for
				// example, the end sits at (b).
				seg.setEnd(exp);
			}
			// Reached when every element was an identifier, so exp is nil and cframe is returned.
			return FinishSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts an element when it has type RIdentifier and passes the frame through unchanged.
		/// No binding is added for the element itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RIdentifier, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list has been consumed. Leftover elements turn into the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Callback entry used by GenericInternalFunction. Label 0 continues BuildSegmentFrame with
		/// the saved state and the frame given as arg. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			switch(label)
			{
				
				// The casts depend on the order of the state array built in BuildSegmentFrame:
				// exp, iseg, env, globals.
				case 0:  __result = BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
				
			}
			return __result;
		}
		
		/// <summary>
		/// The base is given the For symbol as the form's name, while type is set to RStatement.
		/// The instance is then defined under RStatement in e, which is also the type name match
		/// checks for statement parts.
		/// </summary>
		public SegmentPatternConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.For)
		{
			this.env = e;
			this.globals = g;
			this.type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure installed as ResTo for the Using form. It only has id 0, which passes the bound
	/// Declaration and Body to UsingTarget.
	/// </summary>
	[System.Serializable]
	public class TemplateClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up UsingTarget and applies it to the two-element list (Declaration Body). Both
		/// names must be reachable from the given environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTemplateForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.UsingTarget).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Declaration).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public TemplateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			switch(this.closureid)
			{
				
				// ResTo takes no arguments; with any argument newframe becomes the empty stream
				// and the fallback below applies.
				case 0:  if(!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = ApplyTemplateForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newframe.getHead()), globals);

				}
				else
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				
			}
			// Same fallback as IterationClosure: the CallXOperator symbol gives the empty stream,
			// other symbols are returned as they are, and anything else throws.
			if(newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.CallXOperator)
				{
					__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						__result = exp;

					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return __result;
		}
		
		/// <summary>
		/// Copies the closure for another environment, keeping closureid and dropping globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.TemplateClosure(this.closureid, env, null);
		}
		
		
	}
	
	/// <summary>
	/// Pattern constructor for the Using form. It matches a list of exactly two RStatement elements
	/// and binds them to Declaration and Body.
	/// </summary>
	[System.Serializable]
	public class PairFormConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.PairFormConstructor(env, globals));
		}
		
		/// <summary>
		/// Only ResTo is defined, and only while the environment is uninitialized. Unlike the For
		/// form, no variable is reset on every call.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.TemplateClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Checks the length first, so any list that does not have exactly two elements fails at
		/// once. For (d b), d is checked and bound as Declaration, then b as Body; if either is not
		/// an RStatement the match returns the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Declaration, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// After the first cdr exactly one element remains, so exp.car is the second
				// element. This relies on the length check above.
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Body, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Registers under the Using name with type RStatement, and binds itself under RStatement
		/// in e just as the For constructor does.
		/// </summary>
		public PairFormConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Using)
		{
			this.env = e;
			this.globals = g;
			this.type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure installed as ResTo for the While form. Its id 0 passes Condition and Body to
	/// WhileTarget.
	/// </summary>
	[System.Serializable]
	public class PairTemplateClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up WhileTarget and applies it to (Condition Body), in the order the While pattern
		/// bound them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.WhileTarget).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Condition).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public PairTemplateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			switch(this.closureid)
			{
				
				// Only a call with no arguments runs the body; any argument goes to the shared
				// fallback.
				case 0:  if(!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = ApplyPairTemplate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newframe.getHead()), globals);

				}
				else
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				
			}
			// Same three-way fallback as the other closures for a call whose arguments did not
			// fit.
			if(newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.CallXOperator)
				{
					__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						__result = exp;

					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return __result;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.PairTemplateClosure(this.closureid, env, null);
		}
		
		
	}
	
	/// <summary>
	/// Pattern constructor for the While form. It matches exactly two elements, an RExpression
	/// bound to Condition and an RStatement bound to Body.
	/// </summary>
	[System.Serializable]
	public class PairTemplateConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairTemplate(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.PairTemplateConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.PairTemplateClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Has the same two-element shape as the Using match, but the first element must be an
		/// RExpression rather than an RStatement. For (e s), e becomes Condition and s becomes
		/// Body.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Lists of any other length fail before any element is examined.
			if(exp.Length() == 2)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RExpression, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Condition, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// The second element is exp.car after one cdr, which is valid only because the
				// length is exactly two.
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Body, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Registers under the While name. Like the other two constructors it has type RStatement
		/// and binds itself under RStatement, so a While form can be the statement part of another
		/// form.
		/// </summary>
		public PairTemplateConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.While)
		{
			this.env = e;
			this.globals = g;
			this.type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}
}
