/*
 * Implements one closure object that serves four rules, chosen by closureid: returning a props
 * value unchanged (0), rewriting a shape's statement list with one matching assignment removed
 * (1), picking one of four values out of a props structure (2), and computing a rounded product
 * from the smaller of two looked-up values (3). Each rule first matches the call's argument list
 * into a Frame of bindings, then runs its body in the closure's captured environment with that
 * frame adjoined. Matching inside statement lists is built from small chained matchers, each
 * returning either a frame or theEmptyStream. Multi-step matches are joined lazily through flatmap
 * and interleave, whose continuations are numbered labels that call dispatches back into this
 * class. When a rule's arguments do not match, apply returns an empty stream, returns the call
 * symbol itself, or throws.
 */
namespace Zenletia.VBUpgrade.ClosureRules2 {
	/// <summary>
	/// Both apply and call switch on plain integers, so the rule ids 0–3 and the continuation
	/// labels 0–20 must stay in step with the places that create them; renumbering one side without
	/// the other sends a continuation to the wrong method or cast.
	/// </summary>
	[System.Serializable()]
	public class ShapeSizeClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the rule apply runs: 3 round size, 2 property value, 1 fix shape, 0 shape props.
		/// Any other value matches no case in apply's switch. getcopy carries it over unchanged, so
		/// copies run the same rule.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is neither stored nor read; only cid and env are kept, env going to
		/// the ClosureAtom base where apply and call later read it as the env field. That is why
		/// getcopy can pass null for globals.
		/// </summary>
		public ShapeSizeClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid=cid;
		}
		/// <summary>
		/// Matches args against the selected rule, then evaluates the rule's body. A match result
		/// is a stream: theEmptyStream means no match, otherwise its head is the Frame of argument
		/// bindings. exp is compared with CallXOperatorSymbol; that comparison decides whether rule
		/// 1 evaluates every solution or just the first, and which fallback runs on failure. The
		/// body's environment is the closure's own env with the frame adjoined, not any environment
		/// of the caller.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=null;
			// For an id outside 0–3 the default case runs no matcher and no body, so aux keeps its
			// null and result is not set by the switch.
			switch(closureid){
			// Rule 3 needs exactly two arguments; only the first solution frame is adjoined, so
			// the body sees Name and Values as its parameters.
			case 3:
				aux=MatchRoundSizeArgs(args,env,globals);
				if(aux!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// adjoin places the matched frame over the captured environment, so the body's
					// lookups of Name and Values find the call's arguments.
					result=EvalRoundSize((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()),globals);
				}
				break;
			// Rule 2 needs exactly three arguments, props, a shape instance and a property id, and
			// its result is whichever value SelectPropValue picks from the props.
			case 2:
				aux=MatchPropValueArgs(args,env,globals);
				if(aux!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					result=EvalPropValue((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()),globals);
				}
				break;
			// Rule 1 takes a shape and a segment of statements, and can match in several ways, one
			// for each assignment in the segment that targets that shape.
			case 1:
				aux=MatchFixShapeArgs(args,env,globals);
				if(aux!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// When exp is CallXOperatorSymbol every solution is evaluated: flatmap passes
					// each match frame to call label 4, which adjoins it and runs EvalFixShape, so
					// the result stream has one EvalFixShape result per qualifying assignment.
					// Example: a segment with two qualifying assignments yields two results, each
					// missing a different one of them.
					if(exp==SymbolRegistry.CallXOperatorSymbol){
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2600=aux;
						Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2601=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
						int delegatedCode2601=4;
						// globals is the only state label 4 needs; the environment it extends is
						// this closure's env field, read when the continuation runs.
						object[] delegatedState2601=new object[1];delegatedState2601[0]=globals;
						result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2600.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2601,delegatedCode2601,delegatedState2601));
					}else{
						// Any other exp keeps only the first match, that is the qualifying
						// assignment found nearest the start of the segment, and later matches are
						// never forced.
						result=EvalFixShape((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()),globals);
					}
				}
				break;
			// Rule 0 binds a shape and props (exactly two arguments) and returns the props
			// unchanged; the shape binding is never read by the body.
			case 0:
				aux=MatchShapePropsArgs(args,env,globals);
				if(aux!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					result=EvalShapeProps((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()),globals);
				}
				break;
			default:
				break;
			}
			// Fallback when the selected matcher failed; it does not run when aux is null. A CallX
			// call gets the empty stream, so consumers of the stream simply see no solutions. A
			// bare symbol is returned as itself, and any other expression is rejected with
			// OutOfTheLanguageException carrying exp.
			if(aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp==SymbolRegistry.CallXOperatorSymbol){
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						result=exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a fresh frame, starting from PairFrame.nil, binding Name to the first argument
		/// and Values to the second, both taken as given without evaluation or checks. Any length
		/// other than two, zero included, yields theEmptyStream, which sends apply to its fallback.
		/// The frame itself is returned as the match result and apply unpacks it with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundSizeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ValuesSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Computes HeightValue and WidthValue by calling the function bound to
		/// GetAssignPropNumericValueSymbol with three arguments: the Values list, the result of Dot
		/// applied to (This(), Id(Name)), and a key constant. The height call passes
		/// CachedConstants.z1256463 and the width call CachedConstants.m256432, the same constants
		/// MatchHeightEpairArgs and MatchWidthEpairArgs require as an epair's first element. Major
		/// and Minor both start out as the height. Each define is forced at once with
		/// forceAllSolutions, in order, so every later statement can look up the values defined
		/// before it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRoundSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.HeightValueSymbol,env.lookupVariable(SymbolRegistry.GetAssignPropNumericValueSymbol).apply(env.lookupVariable(SymbolRegistry.ValuesSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ThisKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1256463).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.WidthValueSymbol,env.lookupVariable(SymbolRegistry.GetAssignPropNumericValueSymbol).apply(env.lookupVariable(SymbolRegistry.ValuesSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ThisKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m256432).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.MajorValueSymbol,env.lookupVariable(SymbolRegistry.HeightValueSymbol))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.MinorValueSymbol,env.lookupVariable(SymbolRegistry.HeightValueSymbol))).forceAllSolutions();
			// Only the first solution of the comparison is checked, by reference against
			// Globals.FALSE; any other head takes the else branch. Width not greater than height
			// lowers Minor to the width, otherwise Major becomes the width, so Minor ends as the
			// smaller value and Major as the larger. Example: width 30, height 20 gives Major 30
			// and Minor 20; width 10, height 40 gives Minor 10 and Major 40; equal sizes of 25 set
			// Minor to the width, leaving both at 25.
			if(env.lookupVariable(SymbolRegistry.GreaterThanSymbol).apply(env.lookupVariable(SymbolRegistry.WidthValueSymbol).crossCons(env.lookupVariable(SymbolRegistry.HeightValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){
				env.setVariable(SymbolRegistry.MinorValueSymbol,env.lookupVariable(SymbolRegistry.WidthValueSymbol)).forceAllSolutions();
			}else{
				env.setVariable(SymbolRegistry.MajorValueSymbol,env.lookupVariable(SymbolRegistry.WidthValueSymbol)).forceAllSolutions();
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.ResultSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.z1256107)).forceAllSolutions();
			// Result is first defined with CachedConstants.z1256107, the same constant
			// SelectPropValue returns when nothing matches, and is then replaced here by Round
			// applied to Multiply(Minor, CachedConstants.z1256545). Of the two sizes only the
			// smaller one therefore reaches the result. Example: with width 30 and height 20,
			// Minor is 20 and the result is the rounding of 20 times that constant.
			env.setVariable(SymbolRegistry.ResultSymbol,env.lookupVariable(SymbolRegistry.RoundSymbol).apply(env.lookupVariable(SymbolRegistry.MultiplySymbol).apply(env.lookupVariable(SymbolRegistry.MinorValueSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1256545).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).forceAllSolutions();
			// The value is read back from the environment rather than taken from the setVariable
			// call, so the return is whatever Result holds after the last assignment.
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		/// <summary>
		/// Requires exactly three arguments and binds them in order to Props,
		/// ShapeInstanceReference and PropId; any other count yields theEmptyStream. The pattern
		/// matchers SelectPropValue calls also bind ShapeInstanceReference, from the dot target
		/// they capture, but in a separate frame adjoined later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(3==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeInstanceReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropIdSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only delegates; the environment passed in already has the three argument bindings
		/// adjoined by apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPropValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return SelectPropValue(env,globals);
		}
		/// <summary>
		/// Calls the function bound to EpairSymbol with (PropId, Props) and keeps its first
		/// solution. That expression is tried against four patterns in a fixed order, width,
		/// height, left, top, each starting from an empty frame. The first pattern that matches
		/// wins, and only its first solution frame is adjoined, so further matches inside the same
		/// segment are never forced here. Example: when the epair's key is equalp
		/// CachedConstants.m256432 the width pattern decides and the height pattern is never tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectPropValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.PropIdSymbol).crossCons(env.lookupVariable(SymbolRegistry.PropsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The width and height patterns both bind WidthValue and HeightValue from the same
			// param pair; which of the two is returned depends only on which epair key matched.
			if((solutions=MatchWidthEpair(exp,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()));
				return env.lookupVariable(SymbolRegistry.WidthValueSymbol);
			}else if((solutions=MatchHeightEpair(exp,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()));
				return env.lookupVariable(SymbolRegistry.HeightValueSymbol);
			}else if((solutions=MatchLeftEpair(exp,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()));
				return env.lookupVariable(SymbolRegistry.LeftValueSymbol);
			}else if((solutions=MatchTopEpair(exp,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()));
				return env.lookupVariable(SymbolRegistry.TopValueSymbol);
			}else {
				solutions=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No pattern matched, which includes an Epair result that is not an epair compound
				// at all; instead of failing, the fixed constant CachedConstants.z1256107 is
				// returned as the value.
				return CachedConstants.z1256107;
			}
		}
		/// <summary>
		/// Entry of the top pattern. wfeFunctorCheckExpression returns non-null only when the
		/// expression's functor is EpairSymbol; the returned compound's cdr, its argument list, is
		/// matched next. A null result makes the whole pattern fail with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol))!=null){
				return MatchTopEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The epair must have exactly two arguments: the first equalp CachedConstants.m256528, the
		/// key that selects the top pattern, and the second a segment. An empty argument list, a
		/// different key, a missing segment or any extra argument all fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256528)){
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchTopSegment(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second epair argument must be a SegmentAtom; its segmentValue, cast to a Compound
		/// list, is scanned statement by statement. Any other atom or compound fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ScanTopSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the list start and the current position both at the head of the
		/// list, so the first prefix is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return ScanTopSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Looks for statements matching the top assignment pattern. For a match, ScratchSlot1
		/// holds the statements before it and, through BindTopRest, ScratchSlot2 holds those after
		/// it. args keeps the frame as it was on entry, without ScratchSlot1, so a resumed scan
		/// adds its own ScratchSlot1 instead of stacking a second one on this frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTopSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// s spans from iseg up to, but not including, exp. It is bound into the frame before
			// the loop and then moved with setEnd, so the bound prefix grows as statements are
			// skipped without rebinding the slot.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s)));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// On the first match the result is returned at once, interleaved with a promise
				// for label 20 that resumes the scan one element past this match with the same
				// iseg; later matches are computed only if the consumer asks for more. Example:
				// for (X1 a X2) with X1 and X2 both matching, the first solution has prefix () and
				// rest (a X2), the second prefix (X1 a) and rest ().
				if((result=MatchTopAssignAt(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2569=result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2570=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					int delegatedCode2570=20;
					object[] delegatedState2570=new object[5];delegatedState2570[0]=exp;delegatedState2570[1]=iseg;delegatedState2570[2]=args;delegatedState2570[3]=env;delegatedState2570[4]=globals;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2569.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(delegatedTo2570,delegatedCode2570,delegatedState2570));
				}else{
					// No match at this position: step forward and extend the bound prefix to cover
					// the skipped statement.
					exp=exp.cdr;
					s.setEnd(exp);
				}
			}
			// Reached only after the list is exhausted; with exp at nil, MatchTopAssignAt returns
			// theEmptyStream, so a list with no match, or an empty list, yields no solutions.
			return MatchTopAssignAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the statement at the head of exp and, for every frame that produces, binds the
		/// statements after it through label 19 (BindTopRest). Returns theEmptyStream when exp is
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopAssignAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2588=MatchTopAssign(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2589=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2589=19;
				object[] delegatedState2589=new object[3];delegatedState2589[0]=exp.cdr;delegatedState2589[1]=env;delegatedState2589[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2588.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2589,delegatedCode2589,delegatedState2589));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached from label 19, with the frame produced by the assignment match as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindTopRestFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds ScratchSlot2 to a segment from exp to nil, that is from the statement after the
		/// match to the end of the list; the result is that extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The statement must be a compound headed by AssignKeywordSymbol; its arguments go on to
		/// MatchTopAssignArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignKeywordSymbol))!=null){
				return MatchTopAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the assignment target with MatchTopTarget, then hands each resulting frame, with
		/// the remaining arguments, to label 18 (MatchTopAssignValue). Frames thread forward this
		/// way, so bindings made while matching the target survive into the value match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2603=MatchTopTarget(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2604=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2604=18;
				object[] delegatedState2604=new object[3];delegatedState2604[0]=exp.cdr;delegatedState2604[1]=env;delegatedState2604[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2603.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2604,delegatedCode2604,delegatedState2604));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one value must follow the target, and it must be a new-expression; an assignment
		/// with no value or with several fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchTopNew(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The value must be a compound headed by NewKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewKeywordSymbol))!=null){
				return MatchTopNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of the new-expression must be the constructor form; each frame that
		/// match yields goes, with the remaining arguments, to label 17 (MatchTopNewParams).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2606=MatchTopConstructor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2607=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2607=17;
				object[] delegatedState2607=new object[3];delegatedState2607[0]=exp.cdr;delegatedState2607[1]=env;delegatedState2607[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2606.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2607,delegatedCode2607,delegatedState2607));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one form must follow the constructor, and it must be a param form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchTopParam(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form must be headed by ParamKeywordSymbol; its arguments are bound directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamKeywordSymbol))!=null){
				return BindTopParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two parameters, bound in order to LeftValue and TopValue; for the top pattern
		/// SelectPropValue returns the second. Example: (param 5 12) binds LeftValue 5 and TopValue
		/// 12, and the top pattern's result is 12. Any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LeftValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TopValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor form must be headed by ConstructorKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol))!=null){
				return MatchTopConstructorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor must take a single argument equalp CachedConstants.m256474, the same
		/// constant the left pattern requires; on success the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopConstructorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256474)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The assignment target must be headed by DotKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotKeywordSymbol))!=null){
				return MatchTopTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first dot argument is captured into ShapeInstanceReference without being compared
		/// with anything, so an assignment on any object qualifies. Exactly one more argument must
		/// follow, and it must be an id form. MatchFixShapeTargetArgs differs here: it requires
		/// equality with the shape already bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeInstanceReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchTopId(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member part must be headed by IdKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdKeywordSymbol))!=null){
				return MatchTopIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The id must take a single argument equalp CachedConstants.z1256369, shared with the left
		/// pattern and with MatchSecondIdName; the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256369)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The left pattern mirrors the top pattern step for step, with the same id, constructor
		/// and param constants and the same bindings; only the epair key differs. SelectPropValue
		/// tries it before top and returns LeftValue instead of TopValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol))!=null){
				return MatchLeftEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Key CachedConstants.z1256497 selects the left pattern; exactly one segment argument
			// must follow it.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256497)){
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchLeftSegment(exp.car,cframe,env,globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Non-segment values fail; a segment's list is scanned from its start.
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ScanLeftSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanLeftSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The list start and the current position both begin at the head, giving an empty
			// first prefix.
			return ScanLeftSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as for the top pattern, resuming through label 16; args keeps the entry frame
		/// so each resumed scan binds a fresh prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanLeftSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Each scan, first or resumed, creates its own SegmentAtom, and a scan returns as soon
			// as it matches, so later setEnd calls never change a prefix already handed out in an
			// earlier solution.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s)));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// A match returns the first solutions now and a label 16 promise for matches
				// further along the list.
				if((result=MatchLeftAssignAt(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2611=result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2612=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					int delegatedCode2612=16;
					object[] delegatedState2612=new object[5];delegatedState2612[0]=exp;delegatedState2612[1]=iseg;delegatedState2612[2]=args;delegatedState2612[3]=env;delegatedState2612[4]=globals;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2611.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(delegatedTo2612,delegatedCode2612,delegatedState2612));
				}else{
					// Skip the statement and extend the prefix over it.
					exp=exp.cdr;
					s.setEnd(exp);
				}
			}
			// Only reached at the end of the list, where this yields theEmptyStream.
			return MatchLeftAssignAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// For each frame matched at the head statement, label 15 binds the statements after it as
		/// ScratchSlot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftAssignAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2634=MatchLeftAssign(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2635=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2635=15;
				object[] delegatedState2635=new object[3];delegatedState2635[0]=exp.cdr;delegatedState2635[1]=env;delegatedState2635[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2634.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2635,delegatedCode2635,delegatedState2635));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Label 15 lands here with the assignment's frame as cframe.
			return BindLeftRestFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// ScratchSlot2 runs from exp to nil, the statements after the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The statement must be headed by AssignKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignKeywordSymbol))!=null){
				return MatchLeftAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Target first, then label 14 matches the value part with the frame the target produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2638=MatchLeftTarget(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2639=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2639=14;
				object[] delegatedState2639=new object[3];delegatedState2639[0]=exp.cdr;delegatedState2639[1]=env;delegatedState2639[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2638.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2639,delegatedCode2639,delegatedState2639));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one value, which must be a new-expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchLeftNew(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The value must be headed by NewKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewKeywordSymbol))!=null){
				return MatchLeftNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Constructor first, then label 13 matches the single param form after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2641=MatchLeftConstructor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2642=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2642=13;
				object[] delegatedState2642=new object[3];delegatedState2642[0]=exp.cdr;delegatedState2642[1]=env;delegatedState2642[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2641.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2642,delegatedCode2642,delegatedState2642));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one form after the constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchLeftParam(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form must be headed by ParamKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamKeywordSymbol))!=null){
				return BindLeftParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same binding as BindTopParams, LeftValue then TopValue; under the left pattern
		/// SelectPropValue returns the first of the two. Example: (param 5 12) gives 5. Any count
		/// other than two fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LeftValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TopValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor form must be headed by ConstructorKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol))!=null){
				return MatchLeftConstructorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Single constructor argument equalp CachedConstants.m256474, as in the top pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftConstructorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256474)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must be headed by DotKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotKeywordSymbol))!=null){
				return MatchLeftTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Captures the dot target into ShapeInstanceReference unchecked, then requires exactly one
		/// id form after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeInstanceReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchLeftId(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be headed by IdKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdKeywordSymbol))!=null){
				return MatchLeftIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Single id argument equalp CachedConstants.z1256369, as in the top pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256369)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The height pattern has the same structure as the width pattern, with the same id,
		/// constructor and param bindings, and differs only in its epair key. Because
		/// SelectPropValue tries width first, this runs only when the width key did not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol))!=null){
				return MatchHeightEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Key CachedConstants.z1256463, the constant EvalRoundSize passes when it computes
			// HeightValue; exactly one segment argument must follow.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256463)){
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchHeightSegment(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-segment values fail; a segment's list is scanned from its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ScanHeightSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanHeightSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The scan starts with an empty prefix at the head of the list.
			return ScanHeightSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as for top and left, resuming through label 12 and binding the rest through
		/// label 11; args keeps the entry frame so that resumed scans bind a fresh ScratchSlot1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanHeightSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s)));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// A match returns now and leaves a label 12 promise for later matches in the list.
				if((result=MatchHeightAssignAt(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2654=result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2655=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					int delegatedCode2655=12;
					object[] delegatedState2655=new object[5];delegatedState2655[0]=exp;delegatedState2655[1]=iseg;delegatedState2655[2]=args;delegatedState2655[3]=env;delegatedState2655[4]=globals;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2654.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(delegatedTo2655,delegatedCode2655,delegatedState2655));
				}else{
					// Skip the statement and extend the prefix over it.
					exp=exp.cdr;
					s.setEnd(exp);
				}
			}
			// Only reached at the end of the list, where this yields theEmptyStream.
			return MatchHeightAssignAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// For each frame matched at the head statement, label 11 binds the statements after it as
		/// ScratchSlot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightAssignAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2677=MatchHeightAssign(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2678=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2678=11;
				object[] delegatedState2678=new object[3];delegatedState2678[0]=exp.cdr;delegatedState2678[1]=env;delegatedState2678[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2677.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2678,delegatedCode2678,delegatedState2678));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeightRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Label 11 lands here with the assignment's frame as cframe.
			return BindHeightRestFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// ScratchSlot2 covers the statements from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeightRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The statement must be headed by AssignKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignKeywordSymbol))!=null){
				return MatchHeightAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Target first, then label 10 matches the value part using the target's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2680=MatchHeightTarget(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2681=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2681=10;
				object[] delegatedState2681=new object[3];delegatedState2681[0]=exp.cdr;delegatedState2681[1]=env;delegatedState2681[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2680.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2681,delegatedCode2681,delegatedState2681));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one value, which must be a new-expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchHeightNew(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The value must be headed by NewKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewKeywordSymbol))!=null){
				return MatchHeightNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Constructor first, then label 9 matches the param form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2683=MatchHeightConstructor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2684=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2684=9;
				object[] delegatedState2684=new object[3];delegatedState2684[0]=exp.cdr;delegatedState2684[1]=env;delegatedState2684[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2683.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2684,delegatedCode2684,delegatedState2684));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one form after the constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchHeightParam(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form must be headed by ParamKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamKeywordSymbol))!=null){
				return BindHeightParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds WidthValue then HeightValue; the height pattern returns the second. Example:
		/// (param 80 30) binds WidthValue 80 and HeightValue 30, and SelectPropValue returns 30.
		/// Any count other than two fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeightParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.WidthValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HeightValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor form must be headed by ConstructorKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol))!=null){
				return MatchHeightConstructorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightConstructorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Single constructor argument equalp CachedConstants.z1256407, which the width pattern
			// requires as well.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256407)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must be headed by DotKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotKeywordSymbol))!=null){
				return MatchHeightTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The dot target is captured into ShapeInstanceReference unchecked; exactly one id form
		/// must follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeInstanceReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchHeightId(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be headed by IdKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdKeywordSymbol))!=null){
				return MatchHeightIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeightIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Single id argument equalp CachedConstants.m256368, shared with the width pattern and
			// with MatchFirstIdName.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256368)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Width pattern, the first of the four SelectPropValue tries; structurally identical to
		/// the height pattern apart from its epair key.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol))!=null){
				return MatchWidthEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Key CachedConstants.m256432, the constant EvalRoundSize passes when it computes
			// WidthValue; exactly one segment argument must follow.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256432)){
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchWidthSegment(exp.car,cframe,env,globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Non-segment values fail; a segment's list is scanned from its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ScanWidthSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanWidthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The scan starts with an empty prefix at the head of the list.
			return ScanWidthSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as the other patterns, resuming through label 8 and binding the rest through
		/// label 7; args keeps the entry frame for resumed scans.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanWidthSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s)));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// A match returns now and leaves a label 8 promise for later matches;
				// SelectPropValue reads only the head, so that promise is not forced there.
				if((result=MatchWidthAssignAt(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2688=result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2689=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					int delegatedCode2689=8;
					object[] delegatedState2689=new object[5];delegatedState2689[0]=exp;delegatedState2689[1]=iseg;delegatedState2689[2]=args;delegatedState2689[3]=env;delegatedState2689[4]=globals;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2688.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(delegatedTo2689,delegatedCode2689,delegatedState2689));
				}else{
					// Skip the statement and extend the prefix over it.
					exp=exp.cdr;
					s.setEnd(exp);
				}
			}
			// Only reached at the end of the list, where this yields theEmptyStream.
			return MatchWidthAssignAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// For each frame matched at the head statement, label 7 binds the statements after it as
		/// ScratchSlot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthAssignAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2711=MatchWidthAssign(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2712=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2712=7;
				object[] delegatedState2712=new object[3];delegatedState2712[0]=exp.cdr;delegatedState2712[1]=env;delegatedState2712[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2711.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2712,delegatedCode2712,delegatedState2712));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWidthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Label 7 lands here with the assignment's frame as cframe.
			return BindWidthRestFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// ScratchSlot2 covers the statements from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWidthRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The statement must be headed by AssignKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignKeywordSymbol))!=null){
				return MatchWidthAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Target first, then label 6 matches the value part using the target's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2716=MatchWidthTarget(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2717=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2717=6;
				object[] delegatedState2717=new object[3];delegatedState2717[0]=exp.cdr;delegatedState2717[1]=env;delegatedState2717[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2716.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2717,delegatedCode2717,delegatedState2717));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one value, which must be a new-expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchWidthNew(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The value must be headed by NewKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewKeywordSymbol))!=null){
				return MatchWidthNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Constructor first, then label 5 matches the param form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2719=MatchWidthConstructor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2720=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2720=5;
				object[] delegatedState2720=new object[3];delegatedState2720[0]=exp.cdr;delegatedState2720[1]=env;delegatedState2720[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2719.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2720,delegatedCode2720,delegatedState2720));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one form after the constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchWidthParam(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form must be headed by ParamKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamKeywordSymbol))!=null){
				return BindWidthParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds WidthValue then HeightValue; the width pattern returns the first. Example: (param
		/// 80 30) gives 80. Any count other than two fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWidthParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.WidthValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HeightValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor form must be headed by ConstructorKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol))!=null){
				return MatchWidthConstructorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthConstructorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Single constructor argument equalp CachedConstants.z1256407, as in the height
			// pattern.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.z1256407)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must be headed by DotKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotKeywordSymbol))!=null){
				return MatchWidthTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The dot target is captured into ShapeInstanceReference unchecked; exactly one id form
		/// must follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeInstanceReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchWidthId(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be headed by IdKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdKeywordSymbol))!=null){
				return MatchWidthIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Single id argument equalp CachedConstants.m256368, as in the height pattern.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(CachedConstants.m256368)){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1's argument match: the first argument is bound to ShapeReference, and exactly one
		/// more argument must follow, a SegmentAtom whose list is scanned for assignments to that
		/// same shape. With no arguments, one argument or more than two, the match fails with
		/// theEmptyStream. The ShapeReference binding must come first because
		/// MatchFixShapeTargetArgs reads it from the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchFixShapeSegment(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-segment values fail; a segment's list is scanned from its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ScanFixShapeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFixShapeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The scan starts with an empty prefix at the head of the list.
			return ScanFixShapeSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same prefix and rest scan as the property patterns, resuming through label 3 and binding
		/// the rest through label 2. Under a CallX call apply flatmaps every solution, so the label
		/// 3 promise is forced there and the scan can run to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFixShapeSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s)));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// A match returns now, interleaved with a label 3 promise that rescans one element
				// past this match using the entry frame args.
				if((result=MatchFixShapeAssignAt(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2722=result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2723=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
					int delegatedCode2723=3;
					object[] delegatedState2723=new object[5];delegatedState2723[0]=exp;delegatedState2723[1]=iseg;delegatedState2723[2]=args;delegatedState2723[3]=env;delegatedState2723[4]=globals;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2722.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(delegatedTo2723,delegatedCode2723,delegatedState2723));
				}else{
					// Skip the statement and extend the prefix over it.
					exp=exp.cdr;
					s.setEnd(exp);
				}
			}
			// Only reached at the end of the list, where this yields theEmptyStream.
			return MatchFixShapeAssignAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// For each frame matched at the head statement, label 2 binds the statements after it as
		/// ScratchSlot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeAssignAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2745=MatchFixShapeAssign(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2746=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2746=2;
				object[] delegatedState2746=new object[3];delegatedState2746[0]=exp.cdr;delegatedState2746[1]=env;delegatedState2746[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2745.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2746,delegatedCode2746,delegatedState2746));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFixShapeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Label 2 lands here with the assignment's frame as cframe.
			return BindFixShapeRestFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// ScratchSlot2 covers the statements from exp to the end of the list, which EvalFixShape
		/// appends after the prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFixShapeRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScratchSlot2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The statement must be headed by AssignKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignKeywordSymbol))!=null){
				return MatchFixShapeAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Target first, then label 1 checks the value part using the target's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable externalValue2749=MatchFixShapeTarget(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delegatedTo2750=(Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this;
				int delegatedCode2750=1;
				object[] delegatedState2750=new object[3];delegatedState2750[0]=exp.cdr;delegatedState2750[1]=env;delegatedState2750[2]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)externalValue2749.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delegatedTo2750,delegatedCode2750,delegatedState2750));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Any single value is accepted without further matching; unlike the property patterns it
		/// need not be a new-expression. Zero values, or two or more, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must be headed by DotKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotKeywordSymbol))!=null){
				return MatchFixShapeTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The dot target must be equalp the ShapeReference already in cframe, read through
		/// getBinding(...).firstValue(); assignments on other objects fail here and the scan moves
		/// past them. Exactly one id form must follow the target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&cframe.getBinding(SymbolRegistry.ShapeReferenceSymbol).firstValue().equalp(exp.car)){
				exp=exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchFixShapeId(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be headed by IdKeywordSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdKeywordSymbol))!=null){
				return MatchFixShapeIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one id argument, which is then tested against the two accepted names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchFixShapeIdName(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts either id name: MatchFirstIdName tests CachedConstants.m256368 at once, and a
		/// label 0 promise tests CachedConstants.z1256369 later, both interleaved into one stream.
		/// args holds the frame before either test, and each test returns that frame unchanged on
		/// success. Example: an id equalp m256368 gives one frame from the first test and none from
		/// the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixShapeIdName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			result=MatchFirstIdName(exp,cframe,env,globals);
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{exp,args,env,globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp is equalp CachedConstants.z1256369, the
		/// id the left and top patterns use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondIdName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!exp.equalp(CachedConstants.z1256369)){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp is equalp CachedConstants.m256368, the
		/// id the width and height patterns use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstIdName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!exp.equalp(CachedConstants.m256368)){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rebuilds the statement list without the matched assignment: ScratchSlot1 (statements
		/// before it) is appended to ScratchSlot2 (statements after it), passed through the
		/// function bound to SegmentSymbol, and handed together with ShapeReference to the function
		/// bound to FixSpecialShapeSymbol. Example: for (a b X c) with X matched, the new list is
		/// (a b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFixShape(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolRegistry.FixSpecialShapeSymbol).apply(env.lookupVariable(SymbolRegistry.ShapeReferenceSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ScratchSlot1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.ScratchSlot2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Exactly two arguments, bound in order to ShapeReference and Props; any other count
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapePropsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(2==exp.Length()){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ShapeReferenceSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the Props binding as found; the cast does not convert the value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalShapeProps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.PropsSymbol);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above with this closure as their target: label selects the method and state
		/// holds what the creating site saved. For flatmap continuations arg is the frame produced
		/// by the preceding step; the promise labels do not read it. Each label's state layout must
		/// match the array built where that label is created.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){
			// Scan resumptions, here and for labels 16, 12, 8 and 3: continue one element past the
			// saved match position state[0], with the saved list start state[1] and the entry
			// frame state[2], so later solutions get a fresh prefix.
			case 20:
				result=ScanTopSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Rest bindings, here and for labels 15, 11, 7 and 2: arg is the frame from the
			// matched statement and state[0] is the list after it.
			case 19:
				result=BindTopRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Value matches after an assignment target, here and for labels 14, 10, 6 and 1, with
			// arg as the frame the target produced.
			case 18:
				result=MatchTopAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Parameter matches after a constructor, here and for labels 13, 9 and 5, with arg as
			// the frame the constructor match produced.
			case 17:
				result=MatchTopNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 16:
				result=ScanLeftSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 15:
				result=BindLeftRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 14:
				result=MatchLeftAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 13:
				result=MatchLeftNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 12:
				result=ScanHeightSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 11:
				result=BindHeightRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 10:
				result=MatchHeightAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 9:
				result=MatchHeightNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 8:
				result=ScanWidthSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 7:
				result=BindWidthRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				result=MatchWidthAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				result=MatchWidthNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Evaluates rule 1's body for one solution: arg's head is taken as the match frame and
			// adjoined to this closure's env. The environment goes through the static field
			// InternalFunction.addjoinresult before reaching EvalFixShape, so that field holds the
			// environment built by the latest such call.
			case 4:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=EvalFixShape(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 3:
				result=ScanFixShapeSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 2:
				result=BindFixShapeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				result=MatchFixShapeAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Second id alternative queued by MatchFixShapeIdName; state carries exp, the frame,
			// env and globals, and arg is not read.
			case 0:
				result=MatchSecondIdName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			}
			// Labels outside 0–20 leave result null.
			return result;
		}
		/// <summary>
		/// Makes a closure with the same rule id bound to another environment; globals is passed as
		/// null because the constructor never reads it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new ShapeSizeClosure(closureid,env,null);
		}
	}
}
