/*
 * Rewrites one matched expression shape into new expression trees and hands them to functions
 * looked up in the environment, working as a closure applied to an argument list. apply binds the
 * arguments to the Expression variable. SolveGoal then tries two patterns on its head: a
 * two-operand DotRef, which is rebuilt at once as a Dot expression, or an AndAssignOperator whose
 * target is DotRef(DotRef(this, component), property) with one value, which goes through
 * ExecuteMatched. The pattern helpers add bindings to a Frame and pass it on through flatmap
 * continuations that come back in through call with labels 0 to 2, and an empty stream means no
 * match. ExecuteMatched defines variables in env that ExecuteSequence and ifmethod read later, so
 * it has to run before them.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// Matching state travels in the frames and environments passed as parameters, and cached
	/// argument lists live in the shared CompoundCache, not in fields of this class.
	/// </summary>
	[System.SerializableAttribute()]
	public  class SSDataWidgets_B_SSDBCombo_BackColor : ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base class, and apply later matches each call's
		/// arguments inside it.
		/// </summary>
		public SSDataWidgets_B_SSDBCombo_BackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		:base(env)
		{}
		/// <summary>
		/// Binds the incoming argument list to the Expression pattern variable through
		/// MUtils.mmpat, which yields a new environment, and solves the goal in that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment params_args = null;
			params_args = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression,args,env);
			return SolveGoal(params_args, globals);
		}
		/// <summary>
		/// Each pattern starts from an empty PairFrame on the head of the Expression binding, with
		/// the DotRef operand pattern tried before the assignment pattern. The first pattern that
		/// yields a non-empty stream decides the result, and Compound.nil is returned when neither
		/// matches.
		/// </summary>
		public Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Expression variable holds the matched argument list, so its head is the first
			// argument, the expression to rewrite.
			Sexp _pattern = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead(); 
			Flowable _stream = null;
			Frame _cframe = PairFrame.nil;
			// Example: DotRef(a, b) binds X to a and Y to b, while DotRef(a, b, c) has three
			// operands, fails the length check and falls through to the assignment pattern.
			if ((_stream = ExtractOperands(_pattern, _cframe, env, globals)) != KStream.theEmptyStream)
			{
				// A non-empty result stands for success, and its head is taken as the frame of
				// bindings, so later lookups of X resolve to the operand just matched.
				env = env.adjoin((Frame)_stream.getHead());
				// The one-element argument list holding m880 is shared across calls through
				// CompoundCache.z1881 and is built only when it is found null.
				Compound _args = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881;
				if (_args == null)
				{
					_args = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m880, (Compound)Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881 = _args;
				}
				// Builds Dot(ArrowRes(X), Id(m880)) with the innermost calls first: X is wrapped
				// in ArrowRes, the cached list in Id, and both are passed as the two arguments of
				// Dot.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply(_args, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else if ((_stream = MapFrames(_pattern, _cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoins the frame holding This, Component, Property, Value and TheAssignment, so
				// that ExecuteMatched can read them from env.
				env = env.adjoin((Frame)_stream.getHead());
				return ExecuteMatched(env, globals);
			}
			else
			{
				_stream = PairFrame.nil;
				// No pattern matched, so the empty compound is returned instead of a rewritten
				// expression.
				return Compound.nil;
			}
		}
	
		/// <summary>
		/// Defines ComponentRef as DotRef(This, Component) and FinalComponentName as the string
		/// form of ArrowRes(Component), then branches on IsDesignMode, and finally returns
		/// LogWasNotUpgraded applied to m880 and the original assignment. The results of the
		/// definitions and of the branch are forced and dropped, and only the logging call's result
		/// goes back to SolveGoal.
		/// </summary>
		public Flowable ExecuteMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentRef, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ThisKeyword).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FinalComponentName, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AstToString).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// The IsDesignMode value is fed to ifinternalfunction with labels 40 and 39, which
			// call back into ifmethod: 40 runs ExecuteSequence and 39 assigns the converted value
			// straight onto the component. Both read ComponentRef, and 40 also reads
			// FinalComponentName, so the two definitions above have to come first.
			env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(40, 39,this,env, globals)).forceAllSolutions();
			// Example: with TheAssignment bound to the whole AndAssignOperator expression, the
			// call receives the list (m880, that expression).
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgraded).apply(((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m880).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.TheAssignment).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Defines AppearanceName by appending z1905 to FinalComponentName and passes it with z1907
		/// to AddInitializeComponentObject. It then returns the function built by
		/// MUtils.the_sexecuting from AddPreStats and StatementsControl, applied to a one-element
		/// list that holds a Seq of two assignments. It reads FinalComponentName and ComponentRef,
		/// so ExecuteMatched must have defined them in env first.
		/// </summary>
		public Flowable ExecuteSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AppearanceName, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StringAppend).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FinalComponentName).crossCons(((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1905).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// The result of this call is forced and not kept, and AppearanceName is still read
			// from env below.
			env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AddInitializeComponentObject).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AppearanceName).crossCons(((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1907).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// The values below become the parts of the final tree, and _stream_0 is the function
			// that receives the finished Seq.
			Flowable _stream_0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AddPreStats,env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StatementsControl)); 
			Flowable _stream_1 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.SeqSymbol); 
			Flowable _stream_2 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator); 
			Flowable _stream_3 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol); 
			// _stream_4 is Dot(ArrowRes(This), Id(AppearanceName)), the object that the first
			// assignment's target hangs off.
			Flowable _stream_4 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ThisKeyword).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AppearanceName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals); 
			Flowable _stream_5 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol); 
			Compound _args_0 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881;
			if (_args_0 == null)
			{
				_args_0 = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m880, (Compound)Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881 = _args_0;
			}
			// First assignment: Dot(_stream_4, Id(m880)) receives FromOleColor(Value), reusing the
			// same cached m880 list as SolveGoal.
			Flowable _stream_6 = _stream_2.apply(_stream_3.apply(_stream_4.crossCons(_stream_5.apply(_args_0, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FromOleColor).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals); 
			Flowable _stream_7 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator); 
			Flowable _stream_8 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol); 
			// The second assignment's target starts from ArrowRes(ComponentRef), the reference
			// that ExecuteMatched defined.
			Flowable _stream_9 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentRef).crossCons((Flowable)Compound.nil), (Flowable)null, globals); 
			Flowable _stream_10 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol); 
			// CompoundCache.m912 caches the one-element list of z1911 in the same lazy way that
			// z1881 caches m880.
			Compound _args_1 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m912;
			if (_args_1 == null)
			{
				_args_1 = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1911, (Compound)Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m912 = _args_1;
			}
			// Builds AssignOperator(Dot(ArrowRes(ComponentRef), Id(z1911)), Id(AppearanceName)) as
			// the second statement, wraps both assignments in SeqSymbol, and passes that Seq as
			// the single argument to _stream_0.
			return _stream_0.apply(_stream_1.apply(_stream_6.crossCons(_stream_7.apply(_stream_8.apply(_stream_9.crossCons(_stream_10.apply(_args_1, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AppearanceName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Runs the nested argument matchers, and for each frame they produce, binds the whole
		/// expression as TheAssignment through the label 2 continuation.
		/// </summary>
		public Flowable MapFrames(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable _stream = null;
			// The result is empty when exp is not an AndAssignOperator or when any nested part
			// fails to match.
			_stream = ExtractArguments(exp, cframe, env, globals); 
			// The state array order of exp, env, globals matches what call unpacks for label 2.
			return _stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Adds the entire matched expression under TheAssignment, so that ExecuteMatched can pass
		/// the original expression to LogWasNotUpgraded.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.TheAssignment, (Flowable)exp));
			return cframe;
		}
		 
		/// <summary>
		/// Checks that exp has the AndAssignOperator functor, and if so matches its argument list;
		/// otherwise there are no frames.
		/// </summary>
		public Flowable ExtractArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AndAssignOperator)) != null)
			{
				// cdr drops the functor and leaves the (target, value) list.
				return EvaluateListFrames(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Matches the first argument of the AndAssignOperator as a DotRef, then hands the
		/// remaining arguments to BindValueArgument through label 1. Example: for (target, v) the
		/// remainder is (v).
		/// </summary>
		public Flowable EvaluateListFrames(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _stream = ReadFirstArgument(exp.car, cframe, env, globals); 
				return _stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{

				// An assignment with no arguments cannot match.
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Requires exactly one remaining argument and binds it as ValueSymbol, the value later
		/// passed to FromOleColor. Example: (v) binds v, while () or (v, w) gives the empty stream.
		/// </summary>
		public Flowable BindValueArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValueSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Checks that the assignment target has the DotRef functor and matches its arguments.
		/// </summary>
		public Flowable ReadFirstArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return EvaluateFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Matches the target's first argument as an inner two-operand DotRef, then passes the
		/// target's remaining arguments to BindSingleArgument through label 0.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _stream = ExtractPairArguments(exp.car, cframe, env, globals); 
				// Example: for the target DotRef(DotRef(t, c), p), exp.cdr is (p).
				return _stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Requires exactly one argument after the inner DotRef and binds it as PropertySymbol.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.PropertySymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Checks that the inner expression has the DotRef functor and sends its operand list to
		/// BindTwoArguments.
		/// </summary>
		public Flowable ExtractPairArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Binds the two operands of the inner DotRef as ThisKeyword and ComponentSymbol, in that
		/// order, and ExecuteMatched later rebuilds DotRef(This, Component) from them as
		/// ComponentRef.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Example: (t, c) binds This to t and Component to c, while (t) or (t, c, d) fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ThisKeyword, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for the top-level DotRef case, which SolveGoal tries before the assignment
		/// pattern.
		/// </summary>
		public Flowable ExtractOperands(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// When there are exactly two operands, binds the first as XSymbol and the second as
		/// YSymbol.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}
		 
		
		/// <summary>
		/// Resumes a flatmap continuation. label picks the binder, state holds the saved expression
		/// or argument list followed by env and globals, and arg is the frame produced so far.
		/// Label 2 comes from MapFrames, 1 from EvaluateListFrames and 0 from
		/// EvaluateFirstArgument.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch(label)
			{
				case 2:
					return BindExpression((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 1:	
					return BindValueArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 0:	
					return BindSingleArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				// Labels not created by this class's continuations return null.
				default:
					return null;
			}
		}
		
		/// <summary>
		/// Runs the branch picked by the IsDesignMode test in ExecuteMatched: label 39 assigns
		/// directly to the component, and label 40 runs ExecuteSequence.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			switch(label)
			{
				case 39:
					Compound _args = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881;
					if (_args == null)
					{
						_args = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m880, (Compound)Compound.nil);
						Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1881 = _args;
					}
					// Builds AssignOperator(Dot(ArrowRes(ComponentRef), Id(m880)),
					// FromOleColor(Value)), setting the converted value on the component itself
					// rather than through an AppearanceName object.
					return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComponentRef).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply(_args, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FromOleColor).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				// Builds the statements based on AppearanceName, which need FinalComponentName to
				// be defined in env beforehand.
				case 40:
					return ExecuteSequence(env, globals);
				default:
					return null;
			}
		}
	}
}
