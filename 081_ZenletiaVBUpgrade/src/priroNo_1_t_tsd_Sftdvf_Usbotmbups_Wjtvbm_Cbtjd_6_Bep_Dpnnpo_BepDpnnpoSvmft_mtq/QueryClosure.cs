/*
 * Rewrites matched expression forms into new expressions, choosing one of four rules by closureid
 * when apply is called. Each rule first runs a matcher that turns the argument list into a frame
 * of bindings, or into the empty stream when the shape does not fit. The builder then adjoins that
 * frame to the closure environment and looks the bound names back up while applying other
 * closures. The property-query rule matches in stages chained with flatmap, and each stage is a
 * GenericInternalFunction that re-enters call with a numeric label and a captured state array, so
 * the labels in call and the state layouts built by the matchers must agree. When no rule matches,
 * apply returns a bare symbol unchanged, an empty stream for CallXOperator, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
	[System.Serializable()]
	public class QueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// Picks the rule in apply: 0 is the property query, 1 status, 2 set-locals, 3 correction.
		/// getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only the rule id and the environment, through the base
		/// constructor, are kept.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects this class creates. label
		/// names the step, state holds the values captured when that object was created, in the
		/// order its creator put them, and arg is the current stream element.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable result = null;
			switch ( label )
            {
                case 5:
                    // Label 5 serves the CallXOperator path of rule 0: the frame at the head of
                    // each element is adjoined to the closure environment, the result is also
                    // stored in InternalFunction.addjoinresult, and a VbObject is built from it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildVbObject(
					InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Label 4 continues MatchPropertyQuery: state holds the remaining expression list,
				// the environment and globals, and arg is a frame that has passed the type and
				// feature checks.
				case 4:
					result = MatchNameAndValues(
					(Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 3 keeps or drops a type-matched frame by the feature flag, which is
				// evaluated in the captured environment extended with that frame.
				case 3:
					Flowable cond_test1258999 = null;
					cond_test1258999 = TestFeatureOn(
					((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					// An empty answer drops the frame. A single answer keeps the frame unless it
					// is FALSE; a singleton TRUE, for example, returns arg itself. A longer stream
					// is handed to label 2 value by value, so one frame can come back once per
					// non-FALSE value.
					bool test1258999 = cond_test1258999 == KStream.theEmptyStream;
					if ( test1258999 ) {
					result = KStream.theEmptyStream;
					}
					else {
					test1258999 = cond_test1258999.isSingletonStream();
					if ( test1258999 ) {
					test1258999 = cond_test1258999 == Globals.FALSE;
					if ( !test1258999 ) {
					return arg;
					}
					result = KStream.theEmptyStream;
					}
					else {return 
					cond_test1258999.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[]{arg}));
					}
					}
					break;
				// Label 2 filters one result of a multi-valued feature test. FALSE drops the
				// frame, and any other value keeps the captured frame.
				case 2:
					bool test1258995 = arg == Globals.FALSE;
					if ( !test1258995 ) {
					result = (Flowable)state[0];
					}
					else {
					return KStream.theEmptyStream;
					}
					break;
				// Label 1 follows a successful MatchTypeDot: state[0] is the whole type
				// expression, and it becomes TypeName.
				case 1:
					result = BindTypeName(
					(Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 0 follows a matched first AmpId: state[0] holds the rest of the TypeDot
				// arguments, which are then checked for the second part.
				case 0:
					result = MatchSecondTypePart(
					(Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;			}
			return result;
			
		}

		/// <summary>
		/// Runs the rule named by closureid against args. Each matcher returns one frame or the
		/// empty stream. On a match, only the first frame, taken with getHead, is adjoined to env
		/// for the builder.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable test = null;
			switch ( closureid )
			{
			case 3:
				test = MatchCorrectionArgs(args, env, globals);
				bool cond_test1259028 = test == KStream.theEmptyStream;
				if ( cond_test1259028 ) {
				}
				else {
				result = ApplyCorrection(
				env.adjoin((Frame)test.getHead()), globals);
				}
				break;
			case 2:
				test = MatchSetLocalsArgs(args, env, globals);
				bool cond_test1259037 = test == KStream.theEmptyStream;
				if ( cond_test1259037 ) {
				}
				else {
				result = ApplySetLocals(
				env.adjoin((Frame)test.getHead()), globals);
				}
				break;
			case 1:
				test = MatchStatusArgs(args, env, globals);
				bool cond_test1259046 = test == KStream.theEmptyStream;
				if ( cond_test1259046 ) {
				}
				else {
				result = ApplyStatus(
				env.adjoin((Frame)test.getHead()), globals);
				}
				break;
			case 0:
				test = MatchPropertyQuery(args, env, globals);
				bool cond_test1259055 = test == KStream.theEmptyStream;
				if ( cond_test1259055 ) {
				}
				else {
				// Outside CallXOperator only the first solution is built. Under CallXOperator
				// every frame the matcher yields goes through label 5, so a feature test that
				// answered twice produces two VbObjects.
				bool test125535 = (object)exp != (object)Symbols.CallXOperator;
				if ( test125535 ) {
				result = BuildVbObject(
				env.adjoin((Frame)test.getHead()), globals);
				}
				else {
				result = 
				test.flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[]{globals}));
				}
				}
				break;			}
			// Fallback when the match failed: under CallXOperator the rule yields nothing, a bare
			// symbol is returned as itself, and any other expression raises
			// OutOfTheLanguageException.
			bool cond_test1259083 = test == KStream.theEmptyStream;
			if ( cond_test1259083 ) {
			bool test1259083 = (object)exp == (object)Symbols.CallXOperator;
			if ( test1259083 ) {
			result = KStream.theEmptyStream;
			}
			else {
			test1259083 = exp is SymbolAtom;
			if ( test1259083 ) {
			result = exp;
			}
			else {
			throw new OutOfTheLanguageException(exp);
			}
			}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps the rule id but runs in the given environment. Passing null globals is
		/// fine, since the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}

		/// <summary>
		/// Accepts exactly two arguments. For (s a), SenderName is bound to s and Args to a; a list
		/// of length one or three gives the empty stream. MatchSetLocalsArgs below has the same
		/// shape.
		/// </summary>
		public Flowable MatchCorrectionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool pos_test1258748 = exp.Length() == 2;
			if (pos_test1258748) {
				cframe = cframe.addBinding(new Binding(Symbols.SenderName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Applies the Correction closure to (SenderName Args), appends two ArgToLocalVar calls to
		/// its result list, and wraps the whole list with Segment. The first call takes the first
		/// element of Args with a Constructor tag and an Id tag. The second takes the element at
		/// RecordsetOffset with a Long tag and an Id tag. Both calls end with FALSE. The argument
		/// lists cached in CompoundCache are built on first use and reused after that.
		/// </summary>
		public Flowable ApplyCorrection(Environment env, Globals globals)
		{
			return env.lookupVariable(
					Symbols.Segment).apply(
				env.lookupVariable(Symbols.AdodcRecordsetEventsCommonParamsCorrection).apply(
					env.lookupVariable(
					Symbols.SenderName).crossCons(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil)),
				null, globals).crossAppend(
				env.lookupVariable(
						Symbols.ArgToLocalVar).apply(
					env.lookupVariable(
					Symbols.SegmentFirst).apply(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil),
				null, globals).crossCons(
					env.lookupVariable(
					Symbols.ColonConstructor).apply(
						CompoundCache.ConstructorArgList ?? (CompoundCache.ConstructorArgList = new Compound(CompoundCache.ConstructorArg, Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(
					Symbols.ColonId).apply(
						CompoundCache.IdArgList ?? (CompoundCache.IdArgList = new Compound(CompoundCache.IdArg, Compound.nil)),
						null, globals).crossCons(
					((Sexp)Globals.FALSE).crossCons(
					Compound.nil)))),
				null, globals).crossCons(
				env.lookupVariable(
						Symbols.ArgToLocalVar).apply(
					env.lookupVariable(
					Symbols.SegmentRef).apply(
					((Sexp)CompoundCache.RecordsetOffset).crossCons(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil)),
				null, globals).crossCons(
					env.lookupVariable(
					Symbols.ColonLong).apply(
						Compound.nil,
						null, globals).crossCons(
					env.lookupVariable(
					Symbols.ColonId).apply(
						CompoundCache.SecondIdArgList ?? (CompoundCache.SecondIdArgList = new Compound(CompoundCache.SecondIdArg, Compound.nil)),
						null, globals).crossCons(
					((Sexp)Globals.FALSE).crossCons(
					Compound.nil)))),
				null, globals).crossCons(
					Compound.nil))),
				null, globals);
		}
		
		public Flowable MatchSetLocalsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool pos_test1258748 = exp.Length() == 2;
			if (pos_test1258748) {
				cframe = cframe.addBinding(new Binding(Symbols.SenderName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines three variables in env, in order. ArgsLength comes from SegmentLength. RecordSet
		/// and AdStatus are elements counted back from the end of Args by their offsets. ArgsLength
		/// must be defined first because the other two look it up. For five arguments and an offset
		/// of 2, Minus gives 5 - 2 = 3, and SegmentRef reads position 3. forceAllSolutions is
		/// called on each definition's result before the next statement runs.
		/// </summary>
		public Flowable ApplySetLocals(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ArgsLength,
				env.lookupVariable(
					Symbols.SegmentLength).apply(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RecordSet,
				env.lookupVariable(
					Symbols.SegmentRef).apply(
					env.lookupVariable(
					Symbols.Minus).apply(
					env.lookupVariable(
					Symbols.ArgsLength).crossCons(
					((Sexp)CompoundCache.RecordsetOffset).crossCons(
					Compound.nil)),
				null, globals).crossCons(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil)),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AdStatus,
				env.lookupVariable(
					Symbols.SegmentRef).apply(
					env.lookupVariable(
					Symbols.Minus).apply(
					env.lookupVariable(
					Symbols.ArgsLength).crossCons(
					((Sexp)CompoundCache.StatusOffset).crossCons(
					Compound.nil)),
				null, globals).crossCons(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil)),
				null, globals))).forceAllSolutions();
			// Returns a Segment of two ArgToLocalVar calls. One is for RecordSet, with its
			// constructor tag and a Nothing value. The other is for AdStatus, with its constructor
			// tag and Id tag. Each call is closed by FALSE.
			return env.lookupVariable(
					Symbols.Segment).apply(
				env.lookupVariable(
						Symbols.ArgToLocalVar).apply(
					env.lookupVariable(
					Symbols.RecordSet).crossCons(
					env.lookupVariable(
					Symbols.ColonConstructor).apply(
						CompoundCache.RecordsetConstructorArgList ?? (CompoundCache.RecordsetConstructorArgList = new Compound(CompoundCache.RecordsetConstructorArg, Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(
					Symbols.Nothing).apply(
						Compound.nil,
						null, globals).crossCons(
					((Sexp)Globals.FALSE).crossCons(
					Compound.nil)))),
				null, globals).crossCons(
				env.lookupVariable(
						Symbols.ArgToLocalVar).apply(
					env.lookupVariable(
					Symbols.AdStatus).crossCons(
					env.lookupVariable(
					Symbols.ColonConstructor).apply(
						CompoundCache.StatusConstructorArgList ?? (CompoundCache.StatusConstructorArgList = new Compound(CompoundCache.StatusConstructorArg, Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(
					Symbols.ColonId).apply(
						CompoundCache.StatusIdArgList ?? (CompoundCache.StatusIdArgList = new Compound(CompoundCache.StatusIdArg, Compound.nil)),
						null, globals).crossCons(
					((Sexp)Globals.FALSE).crossCons(
					Compound.nil)))),
				null, globals).crossCons(
					Compound.nil)),
				null, globals);
			}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Args; an empty list, or a list with a
		/// second element, gives the empty stream.
		/// </summary>
		public Flowable MatchStatusArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Computes ArgsLength and AdStatus the same way ApplySetLocals does, with the same
		/// StatusOffset, then returns a one-element Segment holding SetLocalValueToEventArgs of
		/// AdStatus with the StatusId tag.
		/// </summary>
		public Flowable ApplyStatus(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ArgsLength,
				env.lookupVariable(
					Symbols.SegmentLength).apply(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AdStatus,
				env.lookupVariable(
					Symbols.SegmentRef).apply(
					env.lookupVariable(
					Symbols.Minus).apply(
					env.lookupVariable(
					Symbols.ArgsLength).crossCons(
					((Sexp)CompoundCache.StatusOffset).crossCons(
					Compound.nil)),
				null, globals).crossCons(
					env.lookupVariable(
					Symbols.Args).crossCons(
					Compound.nil)),
				null, globals))).forceAllSolutions();
			return env.lookupVariable(
					Symbols.Segment).apply(
				env.lookupVariable(
						Symbols.SetLocalValueToEventArgs).apply(
					env.lookupVariable(
					Symbols.AdStatus).crossCons(
					env.lookupVariable(
					Symbols.ColonId).apply(
						CompoundCache.StatusIdArgList ?? (CompoundCache.StatusIdArgList = new Compound(CompoundCache.StatusIdArg, Compound.nil)),
						null, globals).crossCons(
					Compound.nil)),
				null, globals).crossCons(
					Compound.nil),
				null, globals);
		}
		
		/// <summary>
		/// The first element must be a TypeDot type, which yields frames holding TypeName. Each
		/// frame then passes the feature test (label 3), and the rest of the list is matched
		/// against it (label 4). An empty list gives the empty stream.
		/// </summary>
		public Flowable MatchPropertyQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				return MatchType(exp.car, cframe, env, globals).flatmap((InternalFunction)
					new GenericInternalFunction(this, 3, new object[]{env, globals})).flatmap((InternalFunction)
					new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least two more elements. The first binds Name, and the second must have the
		/// VbProp shape. Only the success of that check is used; its frame is not carried on.
		/// Everything after the second element, possibly nothing, becomes Props.
		/// </summary>
		public Flowable MatchNameAndValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool pos_test1258619 = exp == Compound.nil;
			if (!pos_test1258619) {
				cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			pos_test1258619 = exp == Compound.nil;
			if (!pos_test1258619) {
				pos_test1258619 = MatchVbProp(exp.car, cframe, env, globals) == KStream.theEmptyStream;
				if (pos_test1258619)
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindProps(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Props to a SegmentAtom over the remaining elements, so that BuildVbObject can
		/// append them after its fixed arguments.
		/// </summary>
		public Flowable BindProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe= cframe.addBinding(new Binding(Symbols.Props,
								   new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives back the expression when its functor is VbProp and null
		/// otherwise, as the null test and the cast show. The arguments after the functor go on to
		/// MatchVbPropArgs.
		/// </summary>
		public Flowable MatchVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool pos_test1258628 = (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbProp)) != null;
			if (pos_test1258628)
				return MatchVbPropArgs(((Compound)exp).cdr, cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must equal ValuesMarker. The arguments after it, such as b c in
		/// (VbProp marker b c), are bound to Values as a segment. A missing first argument gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(		exp == Compound.nil || !exp.car.equalp(CompoundCache.ValuesMarker)))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindValues(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe= cframe.addBinding(new Binding(Symbols.Values,
								   new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Asks the SwitchableFeatureManager bound in env, through its IsFeatureOnQuery method,
		/// about SwFeatureAdoCommon. Label 3 reads the answer, where FALSE means off.
		/// </summary>
		public Flowable TestFeatureOn(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(Symbols.IsFeatureOnQuery, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(
				env.lookupVariable(Symbols.SwFeatureAdoCommon).crossCons(Compound.nil), null, globals);
			}
		
		public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			return MatchTypeAndBind(exp, cframe, env, globals);
			}
		
		/// <summary>
		/// MatchTypeDot checks the TypeDot shape but binds nothing itself. Label 1 then binds
		/// TypeName to the whole expression exp, because MatchTypeDot reassigns only its own copy
		/// of the parameter.
		/// </summary>
		public Flowable MatchTypeAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchTypeDot(exp, cframe, env, globals);
			return result.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		public Flowable BindTypeName(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			cframe = cframe.addBinding(new Binding(Symbols.TypeName,
								   exp));
			return cframe;
			}
		
		public Flowable MatchTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool pos_test1258828 = (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDot)) != null;
			if (pos_test1258828)
				return MatchTypeDotArgs(((Compound)exp).cdr, cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be (AmpId FirstTypePart). The remaining arguments go to label 0,
		/// which requires exactly one more, (AmpId SecondTypePart). The full accepted shape is
		/// therefore (TypeDot (AmpId FirstTypePart) (AmpId SecondTypePart)).
		/// </summary>
		public Flowable MatchTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchFirstAmpId(exp.car, cframe, env,globals).flatmap((InternalFunction)
					new GenericInternalFunction(this,0,new object[]{exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;
			}
		
		public Flowable MatchSecondTypePart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(
							exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchSecondAmpId(exp.car, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool pos_test1258864 = (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId)) != null;
			if (pos_test1258864)
				return MatchSecondAmpIdArgs(((Compound)exp).cdr, cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a single argument equal to SecondTypePart and returns the frame unchanged; any
		/// other value, or a second argument, gives the empty stream.
		/// </summary>
		public Flowable MatchSecondAmpIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SecondTypePart)))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool pos_test1258755 = (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId)) != null;
			if (pos_test1258755)
				return MatchFirstAmpIdArgs(((Compound)exp).cdr, cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same check as MatchSecondAmpIdArgs, but against FirstTypePart; on success the frame
		/// passes through with no new binding.
		/// </summary>
		public Flowable MatchFirstAmpIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(	exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.FirstTypePart)))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies VbObject to TypeName, Name, a fresh VbProp built from ValuesMarker and
		/// ValuesTail, and then the Props segment appended after them. Every name it looks up must
		/// already be bound by the frame that MatchPropertyQuery produced.
		/// </summary>
		public Flowable BuildVbObject(Environment env, Globals globals)
		{
			return env.lookupVariable(
					Symbols.VbObject).apply(
				env.lookupVariable(
					Symbols.TypeName).crossCons(
				env.lookupVariable(
					Symbols.Name).crossCons(
				env.lookupVariable(
					Symbols.VbProp).apply(
						CompoundCache.ValuesPropertyArgs ?? (CompoundCache.ValuesPropertyArgs = new Compound(CompoundCache.ValuesMarker, new Compound(CompoundCache.ValuesTail, Compound.nil))),
						null, globals).crossCons(
				env.lookupVariable(
					Symbols.Props).crossAppend(
					Compound.nil)))),
				null, globals);
			}
		}
	}
