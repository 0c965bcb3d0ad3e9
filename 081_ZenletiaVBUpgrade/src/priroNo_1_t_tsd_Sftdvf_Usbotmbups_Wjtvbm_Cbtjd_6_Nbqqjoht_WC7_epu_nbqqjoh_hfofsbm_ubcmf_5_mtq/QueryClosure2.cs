/*
 * Matches parsed expression forms against fixed patterns and builds new expression trees from the
 * parts it captures. Each instance is a closure whose closureid selects one of five bodies in
 * apply. Each body matches the argument list and binds query variables into a fresh frame, which
 * is a frame on success and KStream.theEmptyStream on failure, then evaluates a template in the
 * closure's environment extended with that frame. Patterns with several steps chain through
 * flatmap with GenericInternalFunction continuations, which re-enter this object through call by
 * numeric label. The closure with id 3 may return a ReplaceFunctor call holding a new id 4
 * closure, and DefineResults maps a new id 2 closure over captured arguments. When nothing
 * matches, apply falls back on its exp argument.
 */
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq{
	[System.Serializable]
	public class QueryClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Used by closure id 3: succeeds only for an argument list of exactly one element and
		/// binds that element to TargetVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only when the list is non-empty and its tail is nil. For
			// example, (a) binds a, while () and (a b) both fail.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.TargetVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				// The empty stream is the failure signal that apply checks before it runs the body
				// and before it falls back on exp.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure id 3. It expects TargetVariable to be bound by BindSingleArgument in the
		/// frame adjoined to env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExecuteQuery(env,globals);
		}
		/// <summary>
		/// Tries two patterns in order on the head of TargetVariable's value and returns the
		/// template of the first one that matches. If neither matches, it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The pattern is tested against the head of the bound value, not against the value as
			// a whole.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(QuerySymbols.TargetVariable).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: an AccessFunctor form with exactly two operands. A fresh nil frame is
			// passed, so this attempt does not affect the second one.
			if((match=MatchBindingForm(head,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the returned stream is the matched frame. Adjoining it makes
				// ObjectVariable and MemberVariable visible, and the functors are looked up
				// through the same environment.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// Builds a fixed tree that uses none of the matched operands. Dot chains the names
				// from SystemNamespaceKey, ReflectionKey, AssemblyKey and GetExecutingAssemblyKey,
				// and Call applies the result with no arguments. Dot then adds LocationKey, and
				// that tree becomes the single argument of a Call on QualifiedGetVersionInfoKey's
				// name. A final Dot adds CommentsKey. Each one-element Compound is created once
				// into a VbMappingConstants slot and reused afterwards.
				return env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.CallFunctor).apply(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot62==null)?VbMappingConstants.CompoundSlot62=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.QualifiedGetVersionInfoKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot62,null,globals).crossCons(env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.CallFunctor).apply(env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot61==null)?VbMappingConstants.CompoundSlot61=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.SystemNamespaceKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot61,null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot60==null)?VbMappingConstants.CompoundSlot60=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ReflectionKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot60,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot59==null)?VbMappingConstants.CompoundSlot59=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.AssemblyKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot59,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot58==null)?VbMappingConstants.CompoundSlot58=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.GetExecutingAssemblyKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot58,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot57==null)?VbMappingConstants.CompoundSlot57=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.LocationKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot57,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot56==null)?VbMappingConstants.CompoundSlot56=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CommentsKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot56,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			// Second pattern, reached only when the first fails: a WrapperFunctor form whose first
			// operand is an AccessFunctor form with two operands and whose remaining operand list
			// holds exactly one element.
			if((match=ProcessFunctorArgs(head,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// ReplaceFunctor receives three arguments: the raw CommentsKey (not wrapped by
				// NameFunctor), a Wrapper form rebuilt from the Object, Member and Wrapped
				// bindings, and a new id 4 closure. The id 4 closure captures the extended env, so
				// AssembleResults can later read the same bindings.
				return env.lookupVariable(QuerySymbols.ReplaceFunctor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMappingConstants.CommentsKey).crossCons(env.lookupVariable(QuerySymbols.WrapperFunctor).apply(env.lookupVariable(QuerySymbols.AccessFunctor).apply(env.lookupVariable(QuerySymbols.ObjectVariable).crossCons(env.lookupVariable(QuerySymbols.MemberVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.WrappedVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq.QueryClosure2(4,env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else
			{
				// Neither pattern matched, so the query yields an empty list rather than the empty
				// stream.
				match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Body of closure id 4. It reads ObjectVariable and WrappedVariable from the environment
		/// captured when ExecuteQuery created the closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssembleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds Result(Dot(Transform(Object, Context()), Name(CommentsKey)),
			// Transform(Wrapped)). The Name compound shares CompoundSlot56 with the first template
			// in ExecuteQuery, so whichever method runs first creates it.
			return env.lookupVariable(QuerySymbols.ResultFunctor).apply(env.lookupVariable(QuerySymbols.DotFunctor).apply(env.lookupVariable(QuerySymbols.TransformFunctor).apply(env.lookupVariable(QuerySymbols.ObjectVariable).crossCons(env.lookupVariable(QuerySymbols.ContextFunctor).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.NameFunctor).apply((VbMappingConstants.CompoundSlot56==null)?VbMappingConstants.CompoundSlot56=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CommentsKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):VbMappingConstants.CompoundSlot56,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(QuerySymbols.TransformFunctor).apply(env.lookupVariable(QuerySymbols.WrappedVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Succeeds when the head of exp is WrapperFunctor, then matches the operand list after the
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,QuerySymbols.WrapperFunctor))!=null)
			{
				// The checked expression is a Compound, and cdr skips the functor symbol so that
				// only its operands are matched.
				return ChainRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first operand as an AccessFunctor form, then matches the remaining operands
		/// against each frame it produces. An empty operand list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state array order {rest, env, globals} must match the indices read by call
				// under label 2. The frame produced by MatchExpression arrives there as the arg
				// parameter.
				return MatchExpression(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through call label 2: the operands left after the AccessFunctor form must be
		/// exactly one element, which is bound to WrappedVariable in the frame from the previous
		/// step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.WrappedVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds when the head of exp is AccessFunctor, then binds its two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,QuerySymbols.AccessFunctor))!=null)
			{
				return AddTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the operands in order. For example, the operand list (x y) binds ObjectVariable to
		/// x and MemberVariable to y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two operands. Both (x) and (x y z) fail with the empty stream.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ObjectVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.MemberVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Makes the same AccessFunctor test as MatchExpression, but it is the entry point of
		/// ExecuteQuery's first pattern rather than a step in the Wrapper chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,QuerySymbols.AccessFunctor))!=null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Behaves like AddTwoBindings: it needs exactly two operands and binds them to
		/// ObjectVariable and MemberVariable, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ObjectVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.MemberVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by closure id 1: needs exactly one argument and splits it into head and operands.
		/// Each resulting frame also records the whole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return TransformFirstMatch(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Collects the head and segment bindings, then, through call label 0, adds an
		/// ExpressionVariable binding to each frame, so that every frame carries the original
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// The state array {exp, env, globals} matches the indices read by call label 0.
			return (result=CheckAndCollect(exp,cframe,env,globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{exp,env,globals}));
		}
		/// <summary>
		/// Adds the unsplit expression to a frame that already holds HeadVariable and
		/// SegmentVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ExpressionVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only expressions that wfeCheckExpression returns as a Compound. A null result
		/// means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndCollect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
    		{
        		return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
    		}    
    		else
    		{   
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
		}
		/// <summary>
		/// For example, (f a b) binds HeadVariable to f and SegmentVariable to a segment over (a
		/// b). For (f), the segment starts at Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.HeadVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Wraps the list from exp up to the end marker Compound.nil in a SegmentAtom and binds it
		/// to SegmentVariable. The frame with this binding is the method's return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.SegmentVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Runs in two steps, and the order is required. First it maps a new id 2 closure over the
		/// bound segment, so that each operand goes through BindSingleSymbol and ApplyLookup, and
		/// defines the result as MatchesVariable. It then applies OptimizeFunctor to HeadVariable
		/// and env.optimize(), applies that result to the matches list, and defines the result as
		/// OptimizedVariable. forceAllSolutions forces each definition before the next step reads
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(QuerySymbols.MatchesVariable,env.lookupVariable(QuerySymbols.MapFunctor).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq.QueryClosure2(2,env,globals).crossCons(env.lookupVariable(QuerySymbols.SegmentVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(QuerySymbols.OptimizedVariable,env.lookupVariable(QuerySymbols.OptimizeFunctor).apply(env.lookupVariable(QuerySymbols.HeadVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(QuerySymbols.MatchesVariable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
			// Reads back the value defined just above, not a value bound by the frame.
			return env.lookupVariable(QuerySymbols.OptimizedVariable);
		}
		/// <summary>
		/// Used by closure id 2 for each element mapped from the segment: it needs a single
		/// argument and binds it to ObjectVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ObjectVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure id 2: applies LookupFunctor to the single bound object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.LookupFunctor).apply(env.lookupVariable(QuerySymbols.ObjectVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Used by closure id 0: it has the same one-argument shape as BindSingleSymbol and binds
		/// ObjectVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ObjectVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure id 0: applies OptimizeFunctor to ObjectVariable and env.optimize(),
		/// forces the result, and defines it as OptimizedVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(QuerySymbols.OptimizedVariable,env.lookupVariable(QuerySymbols.OptimizeFunctor).apply(env.lookupVariable(QuerySymbols.ObjectVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
			// Returns the defined value through a fresh lookup, as DefineResults does.
			return env.lookupVariable(QuerySymbols.OptimizedVariable);
		}
		/// <summary>
		/// Re-entry point for flatmap continuations. label selects the step, state holds the values
		/// captured when the continuation was created, and arg is the frame or stream produced by
		/// the previous step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label)
			{
				case 2:
					// Reads state as {remaining operands, env, globals}, as built in
					// ChainRemainder.
					result=AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;				
				case 1:
					// Uses the closure's own env, not one from state, because label 1 stores only
					// globals. The extended environment goes through the static
					// InternalFunction.addjoinresult field and is read back on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result=DefineResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;				
				case 0:
					// Reads state as {expression, env, globals}, as built in TransformFirstMatch.
					result=BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;				
			}
			return result;
		}
		/// <summary>
		/// Selects which body apply runs. getcopy carries it over to copies.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null.
		/// </summary>
		public QueryClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env){
			closureid=cid;
		}
		/// <summary>
		/// Dispatches on closureid. Each case binds the arguments, and if the frame is not the
		/// empty stream, it runs the body with env extended by that frame. exp is compared with
		/// QueryMarker and is also the fallback value.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe=null;
			switch(closureid)
			{
				case 4:
					// Closure id 4 takes no arguments, so it matches only an empty list and
					// extends env with an empty frame before building the result.
					if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result=AssembleResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
					}
					else
					{
						cframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
				case 2:
					// The id 2 closure that DefineResults maps over the segment.
					cframe=BindSingleSymbol(args,env,globals);
					if(cframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result=ApplyLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
					}
				break;
				case 3:
					// Entry for the Access and Wrapper rewrite through ExecuteQuery.
					cframe=BindSingleArgument(args,env,globals);
					if(cframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result=RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
					}
				break;
				case 1:
					// Splits one expression into head and operands, then chooses how many frames
					// to use based on exp.
					cframe=ProcessFirstArgument(args,env,globals);
					if(cframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside query mode, only the first matching frame is used. In query
						// mode, every frame is processed lazily through call label 1.
						if(exp!=QuerySymbols.QueryMarker)
						{
							result=DefineResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
						}
						else
						{
							// Only globals is captured, because call label 1 takes env from the
							// closure itself.
							result=cframe.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{globals}));
						}
					}
				break;
				case 0:
					// Binds one object and optimizes it directly.
					cframe=BindSymbolForm(args,env,globals);
					if(cframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result=DefineOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
					}
				break;
			}
			// Fallback when the arguments did not match. A query gets no solutions, a symbol is
			// returned unchanged, and any other value cannot be handled by these patterns.
			if(cframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==QuerySymbols.QueryMarker)
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// For example, if nothing matches and exp is a SymbolAtom, that same atom
						// is the result.
						result=exp;
					}
					else
					{
						// Raised for a non-symbol exp when no pattern matched and the caller is
						// not querying.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure id into a closure bound to the given environment. Passing null
		/// globals is harmless because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq.QueryClosure2(this.closureid,env,null);
		}
	}
}
