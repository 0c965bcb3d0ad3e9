/*
 * Two serializable closure atoms build new expressions by calling closures looked up in their
 * captured environment. The first takes the head of its argument list and checks it against the
 * shape (CallRef (DotRef X Y) (ParamListRef) . F). That check runs through a chain of helper
 * methods that pass a Frame of bindings along, linked by flatmap continuations that call
 * dispatches by label. On success it nests Funcall, Dot, ArrowRes and Id applications around X; on
 * any mismatch it returns Compound.nil. The second closure requires exactly one argument, binds it
 * to EAtom and applies StandardFieldOptions in two steps. Both keep constant argument lists in
 * CompoundCache fields that are filled on first use.
 */
namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// Closure that accepts a CallRef form with a DotRef pair and an empty ParamListRef and returns
	/// a newly assembled expression tree, or Compound.nil when the form does not fit.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBCombo_RemoveAll : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_RemoveAll( Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Entry point used by the runtime. It ignores exp, puts args into the environment under
		/// Expression, then delegates all work to EvaluateBody.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat combines the Expression symbol, the incoming args and the closure's captured
			// env into the environment that EvaluateBody later reads Expression from.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, this.env);
			return  EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Matches the head of the Expression binding, adjoins the resulting bindings and builds
		/// the result by nested closure applications, each one feeding the next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// getHead takes the first element of the Expression binding, so only the first
			// argument is inspected by the match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp predicate = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// The match starts from the empty PairFrame. Each successful step returns a frame
			// extended with more bindings, and a failing step returns KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Worked case: (CallRef (DotRef a b) (ParamListRef) c d) binds X=a and Y=b, and F
			// becomes a segment of (c d). A missing ParamListRef, a ParamListRef with arguments or
			// a DotRef with other than two items yields the empty stream, which is tested here by
			// reference.
			if ((temp = EvaluateFunctorArguments2(predicate, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head of the returned stream is used, so the first frame of bindings is
				// adjoined and any further alternatives are ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp.getHead()));
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable abs__symbol = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FuncallSymbol);
				 // abs and rel both hold the Dot closure, while abs__symbol and rel__symbol both
				 // hold the Funcall closure. append__symbol holds the Id closure. Same binding,
				 // different local names.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable abs = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol), rel = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol), rel__symbol = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FuncallSymbol), append__symbol = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp2;
				// The constant argument list is created once and stored in the static
				// CompoundCache field. Every later call, from any instance, receives the same
				// Compound object.
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m418 != null)
					temp2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m418;
				else
					temp2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m418 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1417), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// a1 is Id applied to a one-element list holding a cached constant. Passing null
				// as exp is the call shape used for every application in this method.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable a1 = append__symbol.apply(temp2, null, globals);
				 // files is the Dot closure. temp4 applies ArrowRes to a one-element list holding
				 // the value bound to X by the match, which is the only place the matched input
				 // enters the result.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable files = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol), temp4 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable immediatefile = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cproperties;
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1421 != null)
					cproperties = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1421;
				else
					cproperties = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m420), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// availablefile is Dot(temp4, Id(constant)). Argument lists are built right to
				// left by chaining crossCons onto Compound.nil, so temp4 ends up as the first
				// argument.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable availablefile = files.apply(temp4.crossCons(immediatefile.apply(cproperties, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdescendants = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdeclarations;
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1423 != null)
					cdeclarations = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1423;
				else
					cdeclarations = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1423 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m422), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// declarations is the three-argument application Funcall(a1, availablefile,
				// Id(constant)). The nesting of the crossCons chain fixes that argument order.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable declarations = rel__symbol.apply(a1.crossCons(availablefile.crossCons(cdescendants.apply(cdeclarations, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tproperties = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cancestors;
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1425 != null)
					cancestors = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1425;
				else
					cancestors = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1425 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m424), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// ts_superclasses wraps the previous result as Dot(declarations, Id(constant)),
				// adding one more level to the tree.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ts_superclasses = rel.apply(declarations.crossCons(tproperties.apply(cancestors, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodename = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cname;
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11153 != null)
					cname = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11153;
				else
					cname = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11153 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1345), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// The last operand: Id applied to its own cached constant list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodename__return = nodename.apply(cname, null, globals);
				// For X=a the full result is Funcall(Dot(Dot(Funcall(Id(k1), Dot(ArrowRes(a),
				// Id(k2)), Id(k3)), Id(k4)), Id(k5))), where k1 to k5 are the five cached
				// constants in the order they are used above.
				return abs__symbol.apply(abs.apply(ts_superclasses.crossCons(nodename__return.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A failed match returns the empty list rather than throwing. The Row closure
				// below throws on bad input instead.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// First matching step: accepts only a functor expression headed by CallRef, then matches
		/// its argument list. A null from the functor check means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.CallRef)) != null)
			{
				return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with EvaluateFunctorArguments and, for each frame produced,
		/// continues with the remaining arguments. An empty argument list fails, so a bare CallRef
		/// form never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The GenericInternalFunction with label 1 captures the rest of the list, env and
				// globals. When flatmap invokes it, call routes the frame to EvaluateThenRest.
				return EvaluateFunctorArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step: the item after the DotRef pair must be an argument-free ParamListRef.
		/// Whatever follows it goes to EvaluateWithFrame through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 0 routes each frame from EvaluateFunctorExpression to EvaluateWithFrame
				// together with the remaining tail exp.cdr.
				return EvaluateFunctorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the item to be a functor headed by DotRef and hands its argument list to
		/// BindTwoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds XSymbol to the first item and YSymbol to the second item of a list of exactly two.
		/// Any other length fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				// Each addBinding returns the extended frame, so it is reassigned before the next
				// binding is added.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, (
				                                                                                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// A Frame is itself returned as the Flowable result, and EvaluateBody later reads
				// it back with getHead.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step. It always succeeds, even for an empty tail, so F is bound whether or not
		/// items follow the ParamListRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// FSymbol is bound to a SegmentAtom over the whole remaining list, e.g. (c d), rather
			// than to a single item.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a ParamListRef functor and then requires its argument list to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ParamListRef)) != null)
			{
				return ReturnFrameIfNoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for an empty list and passes the frame through unchanged. (ParamListRef z)
		/// therefore fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Continuation dispatcher used by the flatmap steps. state holds the remaining list, the
		/// environment and globals in that order, and arg is the frame produced by the previous
		/// step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			switch (label)
			{
				
				// Continuation registered by EvaluateArgumentList, after the DotRef pair has been
				// bound.
				case 1: 
					returnValue = EvaluateThenRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				
				
				// Continuation registered by EvaluateThenRest, after the ParamListRef check.
				case 0: 
					returnValue = EvaluateWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
			}
			
			// Labels other than 0 and 1 leave returnValue null.
			return returnValue;
		}
	}
	
	/// <summary>
	/// Closure that takes exactly one argument and returns the result of a two-stage
	/// StandardFieldOptions application on it.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBCombo_Row : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_Row( Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// BindSingleRowArgument does not read env, so binding happens before any environment
			// exists.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable properties = BindSingleRowArgument(args, env, globals);
			// Unlike the RemoveAll closure, a wrong argument count is an error here rather than an
			// empty result.
			if (properties == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The one-binding frame is adjoined to the captured env, so EAtom resolves to the
			// argument while the closures looked up next come from the outer scopes.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(properties.getHead()));
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable abs__private = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StandardFieldOptions), cons__symbol = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp2;
			// Same lazily filled, shared cache pattern as above: the constant list is built once
			// and reused by every call.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m644 != null)
				temp2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m644;
			else
				 temp2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1643), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// quote is the Segment closure applied to the cached constant list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable quote = cons__symbol.apply(temp2, null, globals);
			// StandardFieldOptions is applied to quote alone, and the closure it returns is then
			// applied to the EAtom value, so the argument is supplied in the second, curried step.
			return abs__private.apply(quote.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleRowArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument is required: the list must be non-empty and its tail must be
			// Compound.nil. Zero or two or more arguments return the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
