/*
 * Builds type-map entries and matches expressions against fixed patterns. Three apply methods look
 * up Extend, EPair and Constructor in the environment and pass Extend two pairs built from name
 * symbols in OfficeSymbolTable. They keep their literal argument lists in that class's static
 * fields. The matcher methods return one Frame of bindings when a pattern matches and
 * KStream.theEmptyStream when it does not, and callers test for that sentinel by reference.
 * EvaluateHeadForm ties the matchers together: it matches the head of the Expression variable
 * against a CallRef form, adjoins the first resulting frame to the environment, then passes
 * Borders and Index through ArrowRes to Valinarray.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
    public partial class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Extend receives a two-element list. The first element is EPair applied to
			 // ActiveXToIntrinsicName and InteropWordTemplateName. The second is EPair applied to
			 // TypeMapsName and to the result of Constructor called on InteropWordTemplateName.
			 // CompoundCache15 and CompoundCache14 hold the literal argument lists. Each is built
			 // on the first call, when its field is null, and reused after that, so later calls
			 // pass the same list instances. The null given to every apply is passed along
			 // unchanged.
			 return (env.lookupVariable(Symbols.Extend)).apply(((env.lookupVariable(Symbols.EPair)).apply((((OfficeSymbolTable.CompoundCache15)==null)?(OfficeSymbolTable.CompoundCache15=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ActiveXToIntrinsicName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordTemplateName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))):OfficeSymbolTable.CompoundCache15),null,globals)).crossCons(((env.lookupVariable(Symbols.EPair)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.TypeMapsName).crossCons(((env.lookupVariable(Symbols.Constructor)).apply((((OfficeSymbolTable.CompoundCache14)==null)?(OfficeSymbolTable.CompoundCache14=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordTemplateName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache14),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			// Starts from the empty PairFrame. The result of addBinding is assigned back, so the
			// returned frame is the extended one.
			cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Accepts only a list of exactly one element and binds X to it. For example, (a)
			 // binds X to a. An empty list, or (a b) whose cdr is not nil, returns theEmptyStream
			 // instead.
			 if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Has the same shape as EvaluateGuardedApply, but uses InteropWordDocumentName in
			 // both places. CompoundCache17 holds the EPair arguments and CompoundCache16 the
			 // Constructor argument, each built once and then reused.
			 return (env.lookupVariable(Symbols.Extend)).apply(((env.lookupVariable(Symbols.EPair)).apply((((OfficeSymbolTable.CompoundCache17)==null)?(OfficeSymbolTable.CompoundCache17=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ActiveXToIntrinsicName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordDocumentName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))):OfficeSymbolTable.CompoundCache17),null,globals)).crossCons(((env.lookupVariable(Symbols.EPair)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.TypeMapsName).crossCons(((env.lookupVariable(Symbols.Constructor)).apply((((OfficeSymbolTable.CompoundCache16)==null)?(OfficeSymbolTable.CompoundCache16=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordDocumentName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache16),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Same rule as BindSingleArgument: a one-element list binds X to its element in a new
			 // frame, and any other length returns theEmptyStream.
			 if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairedApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Has the same shape as EvaluateGuardedApply, with InteropWordApplicationName.
			 // CompoundCache19 holds the EPair arguments and CompoundCache18 the Constructor
			 // argument.
			 return (env.lookupVariable(Symbols.Extend)).apply(((env.lookupVariable(Symbols.EPair)).apply((((OfficeSymbolTable.CompoundCache19)==null)?(OfficeSymbolTable.CompoundCache19=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ActiveXToIntrinsicName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordApplicationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))):OfficeSymbolTable.CompoundCache19),null,globals)).crossCons(((env.lookupVariable(Symbols.EPair)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.TypeMapsName).crossCons(((env.lookupVariable(Symbols.Constructor)).apply((((OfficeSymbolTable.CompoundCache18)==null)?(OfficeSymbolTable.CompoundCache18=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.InteropWordApplicationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache18),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // A one-element list binds Expression to its element. EvaluateHeadForm later reads a
			 // variable of that name through env.lookupVariable. Any other length returns
			 // theEmptyStream.
			 if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Passes env and globals straight to EvaluateHeadForm and returns its result.
			 return EvaluateHeadForm(env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arguments;
			// getHead takes the first element of the Expression value. That element, not the whole
			// value, is matched against the CallRef pattern.
			arguments=(env.lookupVariable(Symbols.Expression)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Matching starts from an empty frame. The comparison with theEmptyStream is by
			 // reference, so any other result counts as a match.
			 if ((frame=ExpandFunctorExpression(arguments,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// Only the first frame of the match result is adjoined, so any further matches are not
			// used. The cast requires that head to be a Frame.
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
			// AddPairBindings binds Borders and AddOperandBinding binds Index during the match
			// above. Each value is passed through ArrowRes on its own, and the two results go to
			// Valinarray as a two-element argument list.
			return (env.lookupVariable(Symbols.Valinarray)).apply(((env.lookupVariable(Symbols.ArrowRes)).apply((env.lookupVariable(Symbols.Borders)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((env.lookupVariable(Symbols.ArrowRes)).apply((env.lookupVariable(Symbols.Index)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
			{
			frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When the head is not a CallRef form, the result is the empty list Compound.nil, not
			// the empty stream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The head is checked against CallRef with wfeFunctorCheckExpression. A non-null
			 // result is cast to Compound, and its cdr, the part after the head, is matched as a
			 // sequence. A null result means no match.
			 if ((exp =Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallRef))!=null)
			return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Matches the list one element at a time. The first element must match the DotRef
			 // form. flatmap then feeds each frame that match yields to a GenericInternalFunction
			 // that carries the rest of the list, env and globals. An empty list returns
			 // theEmptyStream, so a CallRef form needs at least one element after its head.
			 if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return (ExpandHeadExpression(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,33,new object[]{(object)exp.cdr,(object)env,(object)globals}));
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Works like EvaluateSequence, but the current element must match the ParamListRef
			 // form and the continuation is built with 32 instead of 33. An empty list also
			 // returns theEmptyStream.
			 if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return (ExpandOperandExpression(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[]{(object)exp.cdr,(object)env,(object)globals}));
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Passes exp twice, so AddSegmentBinding3 receives the same list as both exp and
			 // iseg.
			 return AddSegmentBinding3(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Binds Stat to a SegmentAtom that wraps the whole exp list with a nil second
			 // argument, and adds it to the incoming frame. The extended frame is returned as the
			 // value of the assignment. No length check is made, so even an empty list succeeds.
			 return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Matches a ParamListRef form, then passes its cdr to AddOperandBinding, which needs
			 // exactly one element there.
			 if ((exp =Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ParamListRef))!=null)
			return AddOperandBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Requires exactly one element after the head. For example, (ParamListRef i) binds
			 // Index to i, while (ParamListRef) or (ParamListRef i j) returns theEmptyStream. The
			 // binding extends the incoming cframe, so bindings already in it are kept.
			 if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
			 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Index,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Matches a DotRef form and passes its cdr to AddPairBindings.
			 if ((exp =Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotRef))!=null)
			return AddPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Only a two-element tail matches. For (DotRef b i), Borders is bound to b first and
			 // then Item to i, both added to the incoming frame. A tail of one or three elements
			 // returns theEmptyStream.
			 if (exp.Length()==2)
			{
			 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Borders,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp=exp.cdr;
			 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Same check as BindOperandFrame: a one-element list binds Expression to its element
			 // in a new frame, and any other length returns theEmptyStream.
			 if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeferred(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Returns the stream from z1147491, called with the same env and globals, without
			 // adding anything of its own.
			 return z1147491(env,globals);
		}
	}
}
