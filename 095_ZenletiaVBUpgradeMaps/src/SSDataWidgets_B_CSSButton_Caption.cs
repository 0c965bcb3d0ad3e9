/*
 * Rewrites one expression shape into another. apply binds the incoming expression, and Transform
 * first tries a read shape, then a write shape. A match runs through a chain of small methods:
 * each checks one node's head symbol or argument count and returns either the frame, extended with
 * any new bindings, or the empty stream. Nested matches resume through flatmap callbacks that the
 * runtime routes back into call by an integer label. The bindings for this, component, index,
 * option and value are adjoined to the environment before RewriteRead or RewriteWrite builds the
 * result from them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// A closure atom that holds no state beyond the environment passed to its base class. The
    /// runtime invokes it through apply, and it also serves as its own continuation target through
    /// call.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_CSSButton_Caption : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// The captured environment is where apply finds the ExpressionSymbol pattern and where the
		/// rewrites later look up operators such as AmpDot, StringAppend and IdKeyword.
		/// </summary>
		public SSDataWidgets_B_CSSButton_Caption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env){}

        /// <summary>
        /// Unifies args with the pattern bound under ExpressionSymbol. MUtils.mmpat returns the
        /// environment holding that binding, and Transform then reads the matched expression back
        /// out of it.
        /// </summary>
        override public Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
				Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
				// matchEnv starts as null and is replaced by the match result. Transform
				// dereferences it straight away, so it has to come back as an environment.
				matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ExpressionSymbol,args,env);
				return Transform(matchEnv,globals);
			}
		/// <summary>
		/// Picks a rewrite for the bound expression. It tries the read shape and then the write
		/// shape, each starting from an empty frame. The first frame that matches is layered onto
		/// env, and the rewrite for that shape is returned.
		/// </summary>
		public Flowable Transform( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// getHead takes only the first value bound to the expression symbol. All matching
				// below works on that one expression.
				Sexp args = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ExpressionSymbol).getHead();
				Flowable answers = null;
				// An empty PairFrame as the starting point means the rewrite sees only the
				// bindings collected from this expression.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The read shape is tried first. Its root must be headed by AmpDot, while a
				// write's root is headed by AmpEquals, so a write expression fails this test and
				// falls through to the second branch. Failure is detected by comparing references
				// with the shared empty-stream instance.
				if((object)(answers = MatchReadRoot(args,f,env,globals)) != (object)KStream.theEmptyStream)
				{
					// Only the first answer's frame is adjoined. RewriteRead looks up ThisSymbol,
					// ComponentSymbol and Index through env, so this step must run before the
					// rewrite is called.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)answers.getHead());
					return RewriteRead(env,globals);
				}
				else if((object)(answers = MatchWriteRoot(args,f,env,globals)) != (object)KStream.theEmptyStream)
				{
					// Same as the read branch. In addition, the frame carries ZSymbol, the
					// assigned value, which RewriteWrite reads.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)answers.getHead());
					return RewriteWrite(env,globals);
				}
				else
				{
					// Neither shape matched, so the caller receives the empty compound instead of
					// a rewritten expression.
					answers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Compound.nil;
				}
		}
		/// <summary>
		/// Builds the write result in two stages. First, three names are defined in env in a fixed
		/// order: the component reference, the component's name as a string, and a generated setter
		/// name built from that string. Then it returns an AssignOp node whose target is a dotted
		/// id pair and whose value is the ArrowRes of the bound value. The third definition reads
		/// FinalComponentName, so the second definition must come before it.
		/// </summary>
		public Flowable RewriteWrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentRef,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ThisSymbol)).crossCons((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol)).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.FinalComponentName,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AstToString)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ArrowRes)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)).crossCons((Flowable)Compound.nil),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ValueListNameSet,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.StringAppend)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.FinalComponentName)).crossCons((((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3814)).crossCons((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.NumberToString)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.PlusOp)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Index)).crossCons((((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m502)).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals)))).forceAllSolutions();
			// These operator values are read from env rather than from the symbol catalog. They
			// are whatever the environment binds under those symbols, and the rewrite applies them
			// as functions.
			Flowable assignOp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AssignOp);
			Flowable dotKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.DotKeyword);
			// The generated setter name is wrapped as a one-element argument list, because
			// IdKeyword's apply takes a list.
			Flowable valueListArgs = ((Flowable)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ValueListNameSet)).crossCons((Flowable)Compound.nil);
			// Turns the name string built above into an id node. This is the left side of the
			// dotted pair.
			Flowable valueListId = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.IdKeyword).apply(valueListArgs,(Flowable)null,globals);
			Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.IdKeyword);
			// The one-element compound holding z13935 is created on first use and stored back in
			// the table field. Later calls, and RewriteRead, reuse that same instance instead of
			// allocating a new one.
			Compound expR20 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3936 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3936 = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z13935,(Compound)Compound.nil));
			// Produces AssignOp(DotKeyword(IdKeyword(setter name), IdKeyword(cached compound)),
			// ArrowRes(value)). The value comes from ZSymbol, which BindWriteValue bound during
			// matching.
			return assignOp.apply(dotKeyword.apply(valueListId.crossCons(idKeyword.apply(expR20,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(((Flowable)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ArrowRes)).apply((((Flowable)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ZSymbol)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
		}
		/// <summary>
		/// Write root. The node must be headed by AmpEquals. Its argument list then goes to
		/// MatchWriteRootArgs. Any other head yields the empty stream.
		/// </summary>
		public Flowable MatchWriteRoot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The code treats a null result from the functor check as a mismatch. A non-null
			// result is the node itself, which is then read as a compound.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpEquals)) != (object)null)
			{
				return MatchWriteRootArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must match the dotted target. For each frame that target match
		/// yields, the remaining arguments are handed to BindWriteValue through call with label 8.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable MatchWriteRootArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchWriteTarget(exp.car,cframe,env,globals);
				// The continuation carries this instance, a label and a state array. call later
				// casts state[0] to Compound, state[1] to Environment and state[2] to Globals, so
				// this order must be kept.
				SSDataWidgets_B_CSSButton_Caption self = this;
				// The label selects BindWriteValue in call's switch. Renumbering here without
				// changing call would send the continuation to the wrong step.
				int label = 8;
				Object[] state = new Object[]{exp.cdr,env,globals};
				// flatmap runs the continuation once per frame answer from the target match. Every
				// answer flows through the rest of the chain, not just the first.
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument after the target, which is the assigned value, and binds
		/// it to ZSymbol. Zero arguments, or two or more, give the empty stream.
		/// </summary>
		public Flowable BindWriteValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition is true only when exp is non-empty and its tail is empty. That rejects
			// both a missing value and extra trailing arguments.
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ZSymbol,(Flowable)exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The assignment target must itself be an AmpDot node. Its arguments are then matched as a
		/// call followed by one option argument.
		/// </summary>
		public Flowable MatchWriteTarget(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchWriteTargetArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the dotted target's first argument as an AmpCall node. For each resulting frame,
		/// it continues with BindWriteOption through label 7 on the arguments that follow.
		/// </summary>
		public Flowable MatchWriteTargetArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchWriteCall(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 7;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument after the call node and binds it to OptionValue. Any other
		/// count stops the write match.
		/// </summary>
		public Flowable BindWriteOption(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.OptionValue,(Flowable)exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inside the target, the node must be headed by AmpCall. Its first argument is the member
		/// access, and its tail must be a single parameter list.
		/// </summary>
		public Flowable MatchWriteCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpCall)) != (object)null)
			{
				return MatchWriteCallArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member access is matched first. Each resulting frame then checks the parameter list
		/// through MatchWriteParamListArg via label 6.
		/// </summary>
		public Flowable MatchWriteCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchWriteMember(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 6;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The call must have exactly one argument after the member. That argument must be an
		/// AmpParamList node.
		/// </summary>
		public Flowable MatchWriteParamListArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchWriteParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an AmpParamList head. Its contents decide the index binding.
		/// </summary>
		public Flowable MatchWriteParamList(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpParamList)) != (object)null)
			{
				return BindWriteIndex(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The parameter list must contain exactly one element, which is bound to Index.
		/// RewriteWrite later combines that element with the m502 constant through PlusOp. A call
		/// with two or more parameters does not match.
		/// </summary>
		public Flowable BindWriteIndex(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Index,(Flowable)exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member access must be an AmpDot node. Its first argument is the collection access,
		/// and its second is an id checked against the m1858 constant.
		/// </summary>
		public Flowable MatchWriteMember(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchWriteMemberArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection access is matched first. For each frame, the member id is checked through
		/// MatchWriteMemberIdArg via label 5.
		/// </summary>
		public Flowable MatchWriteMemberArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchWriteCollection(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 5;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one id must follow the collection access.
		/// </summary>
		public Flowable MatchWriteMemberIdArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchWriteMemberId(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member name must be wrapped in an AmpId node.
		/// </summary>
		public Flowable MatchWriteMemberId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpId)) != (object)null)
			{
				return CheckWriteMemberId(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A pure test that adds no binding. The id node must hold exactly one element, and equalp
		/// must find that element equal to the m1858 table constant. On success the incoming frame
		/// is returned unchanged as the single answer.
		/// </summary>
		public Flowable CheckWriteMemberId(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Read as: non-empty, single element, and equal to the constant. If any of the three
			// conditions fails, the result is the empty stream.
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !(exp.car.equalp((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m1858))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection access is a further AmpDot node. It wraps the this-and-component pair and
		/// an id checked against the z13857 constant.
		/// </summary>
		public Flowable MatchWriteCollection(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchWriteCollectionArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The innermost this-and-component pair is matched first, since it supplies the bindings.
		/// The collection id is then checked through MatchWriteCollectionIdArg via label 4.
		/// </summary>
		public Flowable MatchWriteCollectionArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchWriteComponent(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 4;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one id must follow the component pair.
		/// </summary>
		public Flowable MatchWriteCollectionIdArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchWriteCollectionId(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection name must be wrapped in an AmpId node.
		/// </summary>
		public Flowable MatchWriteCollectionId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpId)) != (object)null)
			{
				return CheckWriteCollectionId(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as the member id check, but against z13857. The frame passes through unchanged
		/// when the single element is equalp to that constant.
		/// </summary>
		public Flowable CheckWriteCollectionId(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !(exp.car.equalp((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z13857))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The innermost node must also be headed by AmpDot. Its two arguments are bound rather
		/// than tested.
		/// </summary>
		public Flowable MatchWriteComponent(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return BindWriteComponent(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. The first is bound to ThisSymbol and the second to
		/// ComponentSymbol. A dot node with one or three arguments passes the AmpDot check but
		/// fails here. These are the first bindings in the frame, because this is the deepest point
		/// of the chain.
		/// </summary>
		public Flowable BindWriteComponent(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				// addBinding returns the frame to continue with, so cframe is reassigned. Without
				// that, the second binding would be added to the original frame and the first
				// binding would be lost from the answer.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ThisSymbol,(Flowable)exp.car)));
				exp = exp.cdr;
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol,(Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the read result. It defines the same component reference and component-name
		/// string as RewriteWrite, then builds a getter name under ValueListNameGet and returns
		/// only the dotted id pair, with no assignment. Example: with Index bound to 2, PlusOp
		/// receives 2 and the m502 value. NumberToString turns the sum into text, and StringAppend
		/// joins FinalComponentName, m3814 and that text in that order.
		/// </summary>
		public Flowable RewriteRead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentRef,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ThisSymbol)).crossCons((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol)).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.FinalComponentName,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AstToString)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ArrowRes)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)).crossCons((Flowable)Compound.nil),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ValueListNameGet,(((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.StringAppend)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.FinalComponentName)).crossCons((((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3814)).crossCons((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.NumberToString)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.PlusOp)).apply((((Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Index)).crossCons((((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m502)).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals)))).forceAllSolutions();
			// From here on the result is assembled only from values already defined or bound in
			// env. No further definitions are made.
			Flowable dotKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.DotKeyword);
			// The getter name is wrapped as a one-element list for IdKeyword's apply.
			Flowable valueListArgs = ((Flowable)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ValueListNameGet)).crossCons((Flowable)Compound.nil);
			Flowable valueListId = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.IdKeyword).apply(valueListArgs,(Flowable)null,globals);
			Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.IdKeyword);
			// This reads or initialises the same cached compound that RewriteWrite uses. Whichever
			// rewrite runs first creates it.
			Compound expR23 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3936 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m3936 = new Compound((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z13935,(Compound)Compound.nil));
			// Returns DotKeyword(IdKeyword(getter name), IdKeyword(cached compound)). This is the
			// write result without the AssignOp wrapper and the value.
			return dotKeyword.apply(valueListId.crossCons(idKeyword.apply(expR23,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
		}
		/// <summary>
		/// Read root. The node must be headed by AmpDot. Its first argument must be the indexed
		/// call, and its tail must be a single option argument.
		/// </summary>
		public Flowable MatchReadRoot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchReadRootArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The call node is matched first. For each resulting frame, BindReadOption is applied to
		/// the remaining arguments through label 3.
		/// </summary>
		public Flowable MatchReadRootArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchReadCall(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 3;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the call node. It is bound to OptionValue, and any
		/// other count fails the read match.
		/// </summary>
		public Flowable BindReadOption(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.OptionValue,(Flowable)exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Must be headed by AmpCall. The shape from here down is the same as in the write chain,
		/// but it uses labels 2, 1 and 0 for its continuations.
		/// </summary>
		public Flowable MatchReadCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpCall)) != (object)null)
			{
				return MatchReadCallArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member access is matched first. The parameter list is then checked through
		/// MatchReadParamListArg via label 2.
		/// </summary>
		public Flowable MatchReadCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchReadMember(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 2;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one parameter-list node must follow the member access.
		/// </summary>
		public Flowable MatchReadParamListArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchReadParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an AmpParamList head, whose single element becomes Index.
		/// </summary>
		public Flowable MatchReadParamList(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpParamList)) != (object)null)
			{
				return BindReadIndex(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the sole parameter-list element to Index. RewriteRead turns that value into the
		/// numeric suffix of the getter name.
		/// </summary>
		public Flowable BindReadIndex(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Index,(Flowable)exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member access must be an AmpDot node, made of a collection access and a member id.
		/// </summary>
		public Flowable MatchReadMember(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchReadMemberArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection access is matched first. The member id is then checked through
		/// MatchReadMemberIdArg via label 1.
		/// </summary>
		public Flowable MatchReadMemberArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchReadCollection(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 1;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one id must follow the collection access.
		/// </summary>
		public Flowable MatchReadMemberIdArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchReadMemberId(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member name must be wrapped in an AmpId node.
		/// </summary>
		public Flowable MatchReadMemberId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpId)) != (object)null)
			{
				return CheckReadMemberId(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only when the id holds a single element equalp to
		/// m1858. Otherwise the result is the empty stream.
		/// </summary>
		public Flowable CheckReadMemberId(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !(exp.car.equalp((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m1858))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection access is an AmpDot node over the this-and-component pair plus an id.
		/// </summary>
		public Flowable MatchReadCollection(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return MatchReadCollectionArgs(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The innermost pair is matched first. The collection id is then checked through
		/// MatchReadCollectionIdArg via label 0.
		/// </summary>
		public Flowable MatchReadCollectionArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable answers = MatchReadComponent(exp.car,cframe,env,globals);
				SSDataWidgets_B_CSSButton_Caption self = this;
				int label = 0;
				Object[] state = new Object[]{exp.cdr,env,globals};
				return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one id must follow the component pair.
		/// </summary>
		public Flowable MatchReadCollectionIdArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				return MatchReadCollectionId(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The collection name must be wrapped in an AmpId node.
		/// </summary>
		public Flowable MatchReadCollectionId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpId)) != (object)null)
			{
				return CheckReadCollectionId(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only when the id holds a single element equalp to
		/// z13857.
		/// </summary>
		public Flowable CheckReadCollectionId(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !(exp.car.equalp((Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z13857))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The innermost node must be headed by AmpDot. Its two arguments supply the bindings.
		/// </summary>
		public Flowable MatchReadComponent(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.AmpDot)) != (object)null)
			{
				return BindReadComponent(((Compound)(object)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments, bound to ThisSymbol and ComponentSymbol in that order.
		/// RewriteRead rebuilds the component reference from these two bindings and derives the
		/// component name from the second.
		/// </summary>
		public Flowable BindReadComponent(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				// cframe is reassigned after each addBinding so that the second binding builds on
				// the first.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ThisSymbol,(Flowable)exp.car)));
				exp = exp.cdr;
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ComponentSymbol,(Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        /// <summary>
        /// The continuation entry point that GenericInternalFunction invokes. arg is a frame answer
        /// from the earlier match. label chooses which step continues matching, and state supplies
        /// the remaining arguments, the environment and the globals in that fixed order.
        /// </summary>
        override public Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Labels 8 to 4 belong to the write chain and 3 to 0 to the read chain, each matching
			// exactly one flatmap site. A label with no case leaves result null.
			switch(label)
			{
				case 8:
				// Label 8 binds the assigned value after the target has matched.
				result = BindWriteValue((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 7:
				// Label 7 binds the option after the call inside the target has matched.
				result = BindWriteOption((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 6:
				// Label 6 checks the write call's parameter list.
				result = MatchWriteParamListArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 5:
				// Label 5 checks the write member id.
				result = MatchWriteMemberIdArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 4:
				// Label 4 checks the write collection id.
				result = MatchWriteCollectionIdArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 3:
				// Label 3 binds the read option after the call has matched.
				result = BindReadOption((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 2:
				// Label 2 checks the read call's parameter list.
				result = MatchReadParamListArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 1:
				// Label 1 checks the read member id.
				result = MatchReadMemberIdArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 0:
				// Label 0 checks the read collection id after the innermost pair is bound.
				result = MatchReadCollectionIdArg((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			// The result is the frame or empty stream returned by the chosen step, and flatmap
			// merges it into the overall answers.
			return result;
		}
    }
}
