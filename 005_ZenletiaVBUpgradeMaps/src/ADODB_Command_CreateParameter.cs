/*
 * Rewrites a matched call expression into a block of preceding statements plus a replacement
 * expression. apply binds the incoming arguments to Expression. ExecuteCreateParameter accepts the
 * expression only if it is a call form whose operands are a two-operand dot form followed by
 * exactly one parameter-list form. BuildParameterFrame then defines a fresh temporary, emits
 * member assignments for the positional arguments that differ from the default, emits the creating
 * assignment and the definition, and returns a reference to the temporary. Matching helpers return
 * either a frame or the empty stream, and deferred steps resume through call and ifmethod by
 * integer label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Each matcher method works on a Frame that starts as PairFrame.nil and grows through
	/// addBinding. A failed match is signalled by returning KStream.theEmptyStream, and callers
	/// test for it by reference.
	/// </summary>
	[System.Serializable()]
	public class ADODB_Command_CreateParameter : ClosureAtom
	{
		/// <summary>
		/// Keeps the environment the closure was created in; lookups in apply start from it.
		/// </summary>
		public ADODB_Command_CreateParameter(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Entry point invoked by the evaluator with the call's arguments; exp is not used on this
		/// path.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment tmp = null;
			// Binds the whole argument list to the Expression symbol in a new environment layered
			// on the closure's env, so the later lookups can find it.
			tmp = MUtils.mmpat(ReservedSymbols.Expression, args, env);
			return this.ExecuteCreateParameter(tmp, globals);
		}
		
		/// <summary>
		/// Returns Compound.nil when the expression does not have the expected shape; otherwise
		/// returns the replacement expression built by BuildParameterFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCreateParameter(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the Expression binding is matched; anything after it is ignored.
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			// The match binds X and Y from the dot form and TheParams from the parameter-list
			// form, all in one frame.
			if ((frame_stream= this.MatchDefinitionFunctor(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the stream is used. BindArgumentPair and
				// AddArgumentSegmentBinding each return a single frame, so there is no other
				// candidate to lose.
				env = env.adjoin((Frame) frame_stream.getHead());
				return this.BuildParameterFrame(env, globals);
			}
			else
			{
				frame_stream= PairFrame.nil;
				// Compound.nil tells the caller that this mapping did not apply.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Expects env to already hold X and TheParams from ExecuteCreateParameter. Steps run in a
		/// fixed order: define the temporary, run the per-argument matchers, emit the creating
		/// assignment, emit the definition, then return a reference to the temporary.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParameterFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment senv_1 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym_1 = ReservedSymbols.TmpVariableName;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc_1 = env.lookupVariable(ReservedSymbols.GenerateNewName);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_1;
			// The one-element name list is built the first time it is needed and stored in
			// AdoMappings, so later calls reuse the same list. The temporary must be defined in
			// env (senv_1 is the same object) before any segment matcher runs, because every
			// ifmethod branch that emits a statement looks up TmpVariableName.
			if (AdoMappings.TempParameterNameList != null) arg_1 = AdoMappings.TempParameterNameList; else {arg_1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.TempParameterName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.TempParameterNameList = arg_1;}
			((Sexp) senv_1.defineVariable(sym_1,proc_1.apply(arg_1,null,globals))).forceAllSolutions();			
			// The matchers run from five down to one, and each tests only the last field it binds,
			// so every positional argument that is present is checked once. Worked example with a
			// parameter list (n, t, d): the five- and four-element binders run out at the fourth
			// element and return the empty stream, so value and size are skipped. Direction, type
			// and name are then tested, in that order. Elements past the fifth land in Rest and
			// are not examined. Results are discarded, so forceAllSolutions is what drives each
			// stream.
			this.MatchFiveElementSegment(env, globals).forceAllSolutions();
			this.MatchFourElementSegment(env, globals).forceAllSolutions();
			this.MatchThreeElementSegment(env, globals).forceAllSolutions();
			this.MatchTwoElementSegment(env, globals).forceAllSolutions();
			this.MatchOneElementSegment(env, globals).forceAllSolutions();			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_2;
			// Cached one-element list holding the name of the method that is called on X.
			if (AdoMappings.CreateParameterMethodNameList != null) arg_2 = AdoMappings.CreateParameterMethodNameList; else {arg_2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.CreateParameterMethodName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.CreateParameterMethodNameList = arg_2;}
			// Emits a preceding statement that assigns to Id(tmp) a call with no arguments. The
			// callee is a dot form made of ArrowRes applied to X and Id of the cached method name.
			// This is built after the member assignments above.
			MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_2,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_3;
			// Cached one-element list holding the type name that the temporary is declared with.
			if (AdoMappings.SqlParameterTypeNameList != null) arg_3 = AdoMappings.SqlParameterTypeNameList; else {arg_3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.SqlParameterTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.SqlParameterTypeNameList = arg_3;}
			// Emits the definition of the temporary with a constructor form of that type name.
			// Unlike the other statements, TmpVariableName is passed as is rather than wrapped in
			// IdKeyword.
			MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.DefKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(arg_3,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// The original call expression is replaced by a plain reference to the temporary.
			return env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);

		}

		/// <summary>
		/// Handles the first positional argument. It emits the name assignment when the argument
		/// differs from the default value. If TheParams has no elements, it returns an empty
		/// SeqKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneElementSegment(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TheParams holds a SegmentAtom wrapping the parameter-list operands, built by
			// AddArgumentSegmentBinding.
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetOneElementSegmentEntry(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame_stream.getHead());
					// IsEqual compares TheName with the default-value marker produced by
					// AmpDefaultValue. The first ifinternalfunction goes to label 104 (FALSE) when
					// they are equal and to 103 (TRUE) otherwise, which inverts the test. The
					// second goes to 106, which emits the ParameterName assignment, only on that
					// TRUE, and goes to 105 otherwise.
					return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheName).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(104, 103, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(106, 105, this, env, globals));
			}
			else
			{
				frame_stream= PairFrame.nil;
				env = env.adjoin((Frame) frame_stream.getHead());
					// An empty SeqKeyword form stands for "nothing to emit" for this argument.
					return env.lookupVariable(ReservedSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom; any other value of TheParams fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetOneElementSegmentEntry(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.BindOneElement(((Sexp) 		((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one element. It binds the first element to TheName and passes the
		/// remainder on, so longer lists also match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheName, exp.car));				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points past the consumed element; the remainder, possibly nil, becomes Rest.
			return this.AddOneElementSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the frame itself as the match result. The remainder is wrapped back into a
		/// SegmentAtom bound to Rest, and iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOneElementSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Handles the second positional argument (TheType). It has the same structure as
		/// MatchOneElementSegment but uses labels 100/99 and 102/101.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementSegment(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetTwoElementSegmentEntry(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame_stream.getHead());
					// Labels 100 and 99 invert the equality test against the default. Label 102
					// then emits the DbType member assignment, and 101 just yields TRUE.
					return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheType).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(100, 99, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(102, 101, this, env, globals));
			}
			else
			{
				frame_stream= PairFrame.nil;
				env = env.adjoin((Frame) frame_stream.getHead());
					// Reached when TheParams has fewer than two elements.
					return env.lookupVariable(ReservedSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}
		/// <summary>
		/// Same SegmentAtom guard as the one-element version, leading to BindTwoElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTwoElementSegmentEntry(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.BindTwoElements(((Sexp) 		((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Consumes the first two elements in order, binding them to TheName and TheType. It fails
		/// with the empty stream as soon as the list runs out. For a one-element list, the second
		/// check fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			bool tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// tmp is reused: it is recomputed before each element is consumed.
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Anything after the second element goes to Rest.
			return this.AddTwoElementSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as AddOneElementSegmentBinding: Rest gets the unconsumed tail, and the frame is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoElementSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Handles the third positional argument (TheDirection) using labels 96/95 and 98/97.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElementSegment(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetThreeElementSegmentEntry(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame_stream.getHead());
					// Labels 96 and 95 invert the default comparison. Label 98 emits the Direction
					// member assignment, and 97 yields TRUE.
					return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheDirection).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(96, 95, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(98, 97, this, env, globals));
			}
			else
			{
				frame_stream= PairFrame.nil;
				env = env.adjoin((Frame) frame_stream.getHead());
					return env.lookupVariable(ReservedSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}
		/// <summary>
		/// SegmentAtom guard for the three-element binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetThreeElementSegmentEntry(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.BindThreeElements(((Sexp) 		((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TheName, TheType and TheDirection from the first three elements. It fails on any
		/// list shorter than three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			bool tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The third element is bound to TheDirection only if the first two were present.
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheDirection, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.AddThreeElementSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to whatever follows the third element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThreeElementSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Handles the fourth positional argument (TheSize) using labels 92/91 and 94/93.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourElementSegment(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetFourElementSegmentEntry(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame_stream.getHead());
					// Labels 92 and 91 invert the default comparison. Label 94 emits the Size
					// member assignment, and 93 yields TRUE.
					return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheSize).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(92, 91, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(94, 93, this, env, globals));
			}
			else
			{
				frame_stream= PairFrame.nil;
				env = env.adjoin((Frame) frame_stream.getHead());
					return env.lookupVariable(ReservedSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}
		/// <summary>
		/// SegmentAtom guard for the four-element binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFourElementSegmentEntry(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.BindFourElements(((Sexp) 		((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first four elements to name, type, direction and size. For example, (n, t, d)
		/// fails at the size check with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			bool tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheDirection, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The fourth element is bound to TheSize.
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheSize, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.AddFourElementSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to the elements after the fourth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFourElementSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Handles the fifth positional argument (TheValue). Its assignment goes through
		/// TestPatternPresence so that the value can be wrapped depending on TheType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveElementSegment(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetFiveElementSegmentEntry(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame_stream.getHead());
					// Labels 88 and 87 invert the default comparison. Label 90 then runs the type
					// test, and 89 yields TRUE.
					return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheValue).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(88, 87, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(90, 89, this, env, globals));
			}
			else
			{
				frame_stream= PairFrame.nil;
				// On a short list this branch returns Compound.nil rather than an empty SeqKeyword
				// form. The caller discards the result either way.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Returns TRUE when TheType is an AmpId form with exactly one operand equal to
		/// AdoMappings.AdoGuidTypeName, and FALSE otherwise. It reads TheType from the env built by
		/// MatchFiveElementSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternPresence(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the TheType binding is the expression being tested.
			Sexp first_arg_exp = env.lookupVariable(ReservedSymbols.TheType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_stream = null;
			Frame cframe = PairFrame.nil;
			if ((frame_stream= this.GetCheckFunctorPattern(first_arg_exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the distinction between a frame and the empty stream matters here; the
				// frame itself is dropped.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				frame_stream= PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a form with the AmpId functor.
		/// Otherwise its operands, the cdr, are validated.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCheckFunctorPattern(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.AmpId)) != null)
			{
				return this.ValidateTerminator(((Sexp) 	((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element that is equalp to AdoGuidTypeName.
		/// Example: a single matching operand returns cframe; an empty list, two operands, or any
		/// other operand returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			// The negated disjunction means: the list is non-empty, has no second element, and its
			// first element matches the type name.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car).equalp(AdoMappings.AdoGuidTypeName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// SegmentAtom guard for the five-element binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFiveElementSegmentEntry(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.BindFiveElements(((Sexp) 		((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first five elements to name, type, direction, size and value. Only a list of
		/// at least five elements reaches the value binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			bool tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheDirection, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheSize, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The fifth element is bound to TheValue.
			tmp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tmp)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheValue, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.AddFiveElementSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to anything past the fifth element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFiveElementSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// First step of the shape check: the expression must be an AmpCall form. Its operands are
		/// then handed to ProcessArgumentList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.AmpCall)) != null)
			{
				return this.ProcessArgumentList(((Sexp) 	((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires at least one operand. The first must be a dot form, and the remaining operands
		/// are checked afterwards by MatchSingleElement through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The GenericInternalFunction carries the rest of the operands, env and globals in
				// its state array. call receives them together with each frame produced by
				// MatchArgumentFunctor.
				return this.MatchArgumentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The operands after the dot form must number exactly one; zero or two or more fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			// A non-nil list with a nil cdr has exactly one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That single operand must be an AmpParamList form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			// The parameter-list operands, the cdr of the form, are bound as a whole segment.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.AmpParamList)) != null)
			{
				return this.ExtractArgumentTail(((Sexp) 	((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts any operand list, including an empty one, with no further checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			return this.AddArgumentSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds TheParams to a SegmentAtom over all parameter-list operands. The segment matchers
		/// later unpack it element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.TheParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The first call operand must be an AmpDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			// The dot form's operands go on to BindArgumentPair.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.AmpDot)) != null)
			{
				return this.BindArgumentPair(((Sexp) 	((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two operands, binding the first to X and the second to Y. Only X is
		/// read later, as the target of the creating call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			// A length other than two, for example a dot form with three operands, fails the whole
			// match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.X, exp.car));				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatch for GenericInternalFunction. Only label 0 is produced here; any
		/// other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			switch(label)
			{
				// state holds the remaining call operands, env and globals as packed by
				// ProcessArgumentList, and arg is the frame from the dot-form match.
				case 0:
			        retVal= this.MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return retVal;
		}
		/// <summary>
		/// Branch dispatch for ifinternalfunction. Each pair of labels passed to ifinternalfunction
		/// names the then and else branch in that order. Odd labels from 85 to 105 either yield
		/// TRUE or emit a statement, and even ones yield FALSE or emit a statement. env is the
		/// environment of the segment matcher that created the function.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			switch(label)
			{
				// Else branch of the second test in MatchOneElementSegment: nothing is emitted.
				case 105:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 106:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_106;
				if (AdoMappings.ParameterNameMemberNameList != null) arg_106 = AdoMappings.ParameterNameMemberNameList; else {arg_106 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.ParameterNameMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.ParameterNameMemberNameList = arg_106;}
				// Emits an assignment to the member named by ParameterNameMemberName on Id(tmp).
				// Its value is ForceType applied to the AmpString marker and TheName, rather than
				// ArrowRes as in the other members.
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_106,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.ForceType).apply(env.lookupVariable(ReservedSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(ReservedSymbols.TheName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
				case 103:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 104:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 101:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				// Then branch for a non-default type: it assigns ArrowRes of TheType to the DbType
				// member of the temporary.
				case 102:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_102;
				if (AdoMappings.DbTypeMemberNameList != null) arg_102 = AdoMappings.DbTypeMemberNameList; else {arg_102 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.DbTypeMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.DbTypeMemberNameList = arg_102;}
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_102,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
				case 99:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 100:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 97:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				// Then branch for a non-default direction: it assigns ArrowRes of TheDirection to
				// the Direction member.
				case 98:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_98;
				if (AdoMappings.DirectionMemberNameList != null) arg_98 = AdoMappings.DirectionMemberNameList; else {arg_98 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.DirectionMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.DirectionMemberNameList = arg_98;}
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_98,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheDirection).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
				case 95:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 96:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 93:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				// Then branch for a non-default size: it assigns ArrowRes of TheSize to the Size
				// member.
				case 94:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_94;
				if (AdoMappings.SizeMemberNameList != null) arg_94 = AdoMappings.SizeMemberNameList; else {arg_94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.SizeMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.SizeMemberNameList = arg_94;}
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_94,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheSize).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
				case 91:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 92:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 89:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				// Runs only for a non-default value. It chooses between 86 and 85 from
				// TestPatternPresence's TRUE or FALSE.
				case 90:
				retVal = this.TestPatternPresence(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(86, 85, this, env, globals));
					break;
				case 87:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 88:
					retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				// Used when the type test is FALSE: it assigns ArrowRes of TheValue directly to
				// the Value member.
				case 85:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_85;
				if (AdoMappings.ValueMemberNameList != null) arg_85 = AdoMappings.ValueMemberNameList; else {arg_85 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.ValueMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.ValueMemberNameList = arg_85;}
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_85,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
				// Used when the type test is TRUE. The value is wrapped in a NewKeyword form that
				// calls the constructor of the type named by GuidTypeName, with ArrowRes of
				// TheValue as its one parameter. Both cached lists are shared with label 85 and
				// other calls through AdoMappings.
				case 86:
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_86;
				if (AdoMappings.ValueMemberNameList != null) arg_86 = AdoMappings.ValueMemberNameList; else {arg_86 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.ValueMemberName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.ValueMemberNameList = arg_86;}
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound guid_86;
				if (AdoMappings.GuidTypeNameList != null) guid_86 = AdoMappings.GuidTypeNameList; else {guid_86 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AdoMappings.GuidTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);AdoMappings.GuidTypeNameList = guid_86;}
				retVal = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.AssignKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(arg_86,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReservedSymbols.NewKeyword).apply(env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(guid_86,null,globals).crossCons(env.lookupVariable(ReservedSymbols.ParamKeyword).apply(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
			}
			return retVal;
		}
	}
}
