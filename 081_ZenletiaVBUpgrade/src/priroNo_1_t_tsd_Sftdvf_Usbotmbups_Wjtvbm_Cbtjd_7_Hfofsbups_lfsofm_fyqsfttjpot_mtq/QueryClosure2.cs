/*
 * Rewrites a call's argument list into a nested query form. apply uses closureid to pick one of
 * four argument shapes. It binds the arguments to fixed symbols in a new frame, adjoins that frame
 * to the closure's environment, and builds the result from operator values found in that
 * environment, combined with apply, crossCons and crossAppend. When exp is CallXOperatorSymbol,
 * shapes 1 and 2 defer the build through flatmap, which calls back into call with a label that
 * picks the matching builder. When the arguments do not fit the shape, the result depends on exp:
 * the empty stream, exp itself, or an exception.
 */
using System;
 

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq{[Serializable] 
public class QueryClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public int closureid=0;
		/// <summary>
		/// The globals argument is accepted but not stored, so only the environment handed to the
		/// base class and the closure id survive construction. The id alone decides which argument
		/// shape apply expects later.
		/// </summary>
		public QueryClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){	closureid=cid; 
		}

		/// <summary>
		/// Produces a closure with the same closureid bound to a different environment. The id is
		/// the only per-instance state copied across.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			// Passing null for globals is harmless because the constructor never reads that
			// parameter.
			return new QueryClosure2(closureid,env,null);
		}

		/// <summary>
		/// Callback entry used by the GenericInternalFunction objects that apply creates for the
		/// CallXOperatorSymbol path. label is the number apply passed when it built that function,
		/// and state is the one-element array holding the Globals it captured. arg is an element of
		/// the bindings stream, whose head is taken as the frame to adjoin.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[]state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;			 

			// Label 1 pairs with closureid 2 and BuildJoinPlan, and label 0 pairs with closureid 1
			// and BuildGroupPlan. Any other label leaves returnValue null and returns null.
			switch(label){
			case 1:
				// The adjoined environment is written to the shared static
				// InternalFunction.addjoinresult and then read back on the next line. Anything
				// else reading that field sees the value from the most recent call.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				// state[0] must hold a Globals. apply sets it that way when it builds the callback
				// array.
				returnValue=BuildJoinPlan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 0:
				// Same two steps as label 1: adjoin the head frame through the shared static
				// field, then read it back.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				// Builds the group form over the adjoined environment, using the Globals captured
				// in state[0].
				returnValue=BuildGroupPlan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}

	/// <summary>
	/// Main entry for invoking the closure. args is the raw argument list, and exp is checked
	/// against CallXOperatorSymbol to choose between building the form at once and deferring it
	/// through flatmap. Each case first runs a Bind method, which returns either a Frame or
	/// KStream.theEmptyStream. The empty stream means the arguments did not match the shape for
	/// this closureid.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;			 
			// Stays null for a closureid outside 0 to 3. In that case no case runs, the fallback
			// block below is skipped as well, and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null;
			object[] state;

			// Four shapes: 0 takes exactly three arguments, 1 and 2 take at least two followed by
			// any remainder, and 3 takes exactly two.
			switch(closureid){
			case 3:
				// For example, args (a b) bind Var to a and Value to b. Args (a) or (a b c) give
				// the empty stream.
				bindings=BindTwoArguments(args,env,globals);
				if((object)bindings!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The frame holding Var and Value is adjoined to the closure's environment, so
					// BuildPairsQuery can look those names up.
					returnValue=BuildPairsQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()),globals);
				}
				break;
			case 2:
				// Binds Functor, SubexpName and Params. For args (f n x y), Params holds the
				// segment (x y).
				bindings=BindHeadAndTail(args,env,globals);
				if((object)bindings!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The check compares by reference, so only the exact CallXOperatorSymbol
					// instance takes the deferred path.
					if((object)exp!=(object)Symbols.CallXOperatorSymbol){
						// Builds the join form straight from the single frame returned by the
						// binder.
						returnValue=BuildJoinPlan(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()),globals);
					}else{
						// The flatmap path cannot pass globals directly, so it is carried in a
						// one-element array and comes back to call as state[0].
						state=new object[1];
						state[0]=globals;
						// flatmap hands each element of bindings to the GenericInternalFunction.
						// That function calls back into call with label 1, so each element goes
						// through BuildJoinPlan.
						returnValue=bindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,state));
					}
				}
				break;
			case 1:
				// Has the same shape rules as case 2 (at least two arguments, remainder bound to
				// Params), but it finishes with the group builder.
				bindings=BindHeadAndSegment(args,env,globals);
				if((object)bindings!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Reference comparison again. Any other exp gets an immediate build rather
					// than a deferred one.
					if((object)exp!=(object)Symbols.CallXOperatorSymbol){
						// Builds the group form from the adjoined frame right away.
						returnValue=BuildGroupPlan(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()),globals);
					}else{
						// Captures globals for the callback in the same way as case 2.
						state=new object[1];
						state[0]=globals;
						// Label 0 sends each flatmapped element through BuildGroupPlan inside
						// call.
						returnValue=bindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,state));
					}
				}
				break;
			case 0:
				// Requires exactly three arguments, bound in order to Object, SubexpName and
				// Value.
				bindings=BindThreeArguments(args,env,globals);
				if((object)bindings!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The adjoined frame supplies the three bound names to BuildTripleQuery.
					returnValue=BuildTripleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()),globals);
				}
				break;
			}

			// Reached only when a binder rejected the arguments. A successful case leaves bindings
			// as a frame, so this block is skipped and the built form is returned.
			if((object)bindings==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Under the deferred operator, a mismatch gives the empty stream, so the caller
				// sees no results instead of an error.
				if((object)exp==(object)Symbols.CallXOperatorSymbol){
					returnValue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					// A bare symbol is returned unchanged, leaving it to stand as itself.
					returnValue=exp;
				}else{
					// Any other expression whose arguments do not fit the shape is reported as
					// outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}
		 
		/// <summary>
		/// Checks the argument count before touching car or cdr, so a list of the wrong length
		/// never has its elements read. It returns the frame on success and the empty stream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Starts from the empty PairFrame. Each addBinding returns a new frame, which is
			// assigned back.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);

			// The count must be exactly 2. For example, (x 5) passes, while () and (x 5 6) both
			// fail.
			if(exp.Length()==2){ 
				// The first argument becomes Var. BuildPairsQuery reads it back by that symbol.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.VarSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);

				// The second argument becomes Value. The order here decides which argument ends up
				// on which side of the pair marker.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);

				// The frame is returned as a Flowable. apply compares it by reference with the
				// empty stream and then adjoins its head.
				return bindings;
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairsQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;
			 
			// Assembles the call form for a two-argument pair. The inner list holds three items:
			// ResArrow applied to (Var), the cached PairMarker, and ResArrow applied to (Value).
			// Param is applied to that list, and the result is wrapped in a one-element list. That
			// list is consed after the result of Id applied to the cached (QueryTag) list, and
			// Call is applied to the whole list. QueryTagArgs is built on first use and reused
			// afterwards. Every name is looked up in env, so Var and Value come from the frame
			// that apply adjoined.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CallSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.QueryTagArgs==null?CachedCompounds.QueryTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.QueryTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.QueryTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.VarSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.PairMarker).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ValueSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Unlike the fixed-count binders, this one walks the list step by step and stops with
			// the empty stream at the first missing element. As a result, it only requires a
			// minimum of two arguments.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);

			// Checked by reference against Compound.nil, which is the end-of-list marker.
			bool c=((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(c){ 
				// The first argument becomes Functor.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.FunctorSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}else{
				// An empty argument list fails before any binding is made.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	 
			}

			// The same end-of-list test is repeated on the tail.
			c=((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(c){ 
				// The second argument becomes SubexpName.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.SubexpNameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}else{
				// A single argument such as (f) fails here, so nothing from the partial frame
				// escapes.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	 
			}

			// Whatever is left, possibly nil, is passed on to become the Params segment. For
			// example, with (f n) Params gets an empty segment rather than causing a failure.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.AddSegmentBinding(exp,exp,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Wraps the remaining arguments in a SegmentAtom, binds it to Params on the given
			// frame, and returns the extended frame. The iseg, env and globals parameters are not
			// read.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ParamsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Assembles the join call form. The inner list holds three items: ResArrow applied to
			// (Functor), SubexpName unwrapped, and New applied to a list. That list starts with
			// UserType applied to the cached (TypeTag) list, followed by Curly applied to the
			// Params result. The Params result is joined with crossAppend rather than crossCons,
			// unlike every other element. Param is applied to the three-item list, and the result
			// is placed after Id applied to the cached (GroupTag) list. Call is then applied to
			// the whole list.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CallSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.GroupTagArgs==null?CachedCompounds.GroupTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.GroupTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.GroupTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.FunctorSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.SubexpNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.NewSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.UserTypeSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.TypeTagArgs==null?CachedCompounds.TypeTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.TypeTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.TypeTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CurlySymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Follows the same minimum-two-argument walk as BindHeadAndTail, binding Functor, then
			// SubexpName, then Params.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);

			// Reference test against the empty list.
			bool c=((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(c){ 
				// The first argument becomes Functor.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.FunctorSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}else{
				// An empty argument list yields the empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	 
			}

			c=((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(c){ 
				// The second argument becomes SubexpName.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.SubexpNameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}else{
				// A list with only one argument stops here with the empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	 
			}

			// The remaining tail, which may be empty, goes to the segment binder.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.AddSegmentBindingFrame(exp,exp,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Does the same job as AddSegmentBinding: it binds the tail as a SegmentAtom under
			// Params and returns the extended frame. Its extra parameters are not read.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ParamsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGroupPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Builds the same nesting as BuildJoinPlan, with the same symbols and cached GroupTag
			// and TypeTag lists. Params is again spliced in with crossAppend inside Curly.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CallSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.GroupTagArgs==null?CachedCompounds.GroupTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.GroupTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.GroupTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.FunctorSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.SubexpNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.NewSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.UserTypeSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.TypeTagArgs==null?CachedCompounds.TypeTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.TypeTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.TypeTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CurlySymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Binds three positional arguments after checking the exact count up front.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);

			// The count must be exactly 3. For example, (o n v) binds Object to o, SubexpName to n
			// and Value to v, while two or four arguments give the empty stream.
			if(exp.Length()==3){ 
				// The first argument becomes Object.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ObjectSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);

				// The second argument becomes SubexpName.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.SubexpNameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);

				// The third argument becomes Value.
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ValueSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);

				// The frame is returned for apply to adjoin before BuildTripleQuery runs.
				return bindings;
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue=null;

			// Assembles the three-argument query form. The inner list holds ResArrow applied to
			// each of (Object), (SubexpName) and (Value), in that order. Param is applied to that
			// list, and the result is placed after Id applied to the cached (QueryTag) list, which
			// BuildPairsQuery also shares. Call is applied to the whole list. Unlike the join
			// form, SubexpName is wrapped in ResArrow here.
			returnValue=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.CallSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)CachedCompounds.QueryTagArgs==null?CachedCompounds.QueryTagArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.QueryTag,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CachedCompounds.QueryTagArgs)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ParamSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ObjectSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.SubexpNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ValueSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)));			 

			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)returnValue;
		}
}}
