/*
 * Implements a closure atom for the Kablok runtime. Its apply picks one of five bodies by
 * closureid, binds the call's arguments into a fresh frame and evaluates that body in the captured
 * environment extended by the frame. Three bodies take one argument and match it against nested
 * functor patterns built from QuerySymbols.z1230815 and z1230791. On a match they build a result
 * by applying functions looked up in the environment to the matched parts and to one-element key
 * lists cached in VbMappingConstants slots. Two-step matches chain through flatmap with a
 * GenericInternalFunction holding this, a label and a state array, and call reads that state by
 * label. Two branches hand out a new QueryClosure4 with id 4 or 2 over the extended environment,
 * which later runs EvaluateSimpleQuery or EvaluateNegationBody.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq {
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
	
	/// <summary>
	/// Serializable closure atom; the scope goes to the ClosureAtom base, and the env read by every
	/// body below is inherited from it.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure4: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the body apply runs; apply handles 0 through 4, and getcopy carries the value
		/// unchanged to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only scope reaches the base and cid the id.
		/// </summary>
		public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment scope, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(scope) {
				closureid = cid;
		}
		/// <summary>
		/// args is the call's argument list. local1 ends up either a binding frame or
		/// KStream.theEmptyStream, and that reference comparison decides whether the body ran or
		/// the fallback below supplies the result.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable local1 = null;
			switch (closureid) {
				case 4:
					// Ids 4 and 2 take no arguments. With an empty list the body runs in env
					// extended by the frame taken from PairFrame.nil; any argument at all sends
					// control to the fallback.
					if (args==Compound.nil) {
						local1 = PairFrame.nil;
						result = EvaluateSimpleQuery(env.adjoin((Frame) local1.getHead()), globals);
					}
					else {
						local1 = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args==Compound.nil) {
						local1 = PairFrame.nil;
						result = EvaluateNegationBody(env.adjoin((Frame) local1.getHead()), globals);
					}
					else {
						local1 = KStream.theEmptyStream;
					}
					break;
				// Ids 3, 1 and 0 take exactly one argument, which the binder stores under z1230787
				// in a new frame. For example, args (x) runs EvaluateRule with z1230787 bound to
				// x, while () or (x y) yield the empty stream and the fallback.
				case 3:
					local1 = BindFirstArgument(args, env, globals);

					if (local1 != KStream.theEmptyStream) {
						result = EvaluateRule(env.adjoin((Frame) local1.getHead()), globals);
					}
					break;
				case 1:
					local1 = BindSingleArgumentFrame(args, env, globals);

					if (local1 != KStream.theEmptyStream) {
						result = EvaluateDisjunction(env.adjoin((Frame) local1.getHead()), globals);
					}
					break;
				case 0:
					local1 = BindDisjunctionArgument(args, env, globals);

					if (local1 != KStream.theEmptyStream) {
						result = EvaluateUniqueQuery(env.adjoin((Frame) local1.getHead()), globals);
					}
					break;
			}

			// Fallback when the arguments did not fit: exp equal to QuerySymbols.m230776 maps to
			// the empty stream, any other symbol is returned as it is, and any other value raises
			// OutOfTheLanguageException. The m230776 test comes first, so it wins even if that
			// value is itself a symbol.
			if (local1 == KStream.theEmptyStream) {
				if (exp == QuerySymbols.m230776) {
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}

			return result;
		}
		/// <summary>
		/// Makes a closure with the same id over a new scope; passing null for globals has no
		/// effect because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment scope) {
			return new QueryClosure4(closureid, scope, null);
		}
		/// <summary>
		/// Second stage of a two-step match: flatmap hands each frame from the first step here as
		/// arg, with the label and state given to GenericInternalFunction at the call site. Every
		/// state array built in this file is {pattern part, env, globals}. Labels 4, 3 and 1 get
		/// the remaining tail as a Compound, and labels 2 and 0 get the whole matched expression.
		/// Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;

			switch (label) {
				case 4:
					result = BindRulePattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 3:
					result = BindNegatedPattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 2:
					result = BindQueryVariable(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1:
					result = BindAssertionPattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					result = BindUniqueVariable(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
			}

			return result;
		}
		/// <summary>
		/// Label 4 step: the tail left after the z1230791 form must hold exactly one element, which
		/// is bound to m230812 in the incoming frame. (P) binds P, while () or (P Q) give the empty
		/// stream.
		/// </summary>
		public Flowable BindRulePattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Binds the two operands of a z1230791 form: (a b) puts a under m230754 and b under
		/// m230788, and any other length yields the empty stream.
		/// </summary>
		public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2)	{
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Second branch of EvaluateRuleBody: accepts a z1230815 form and passes its argument list
		/// to MatchRuleTail.
		/// </summary>
		public Flowable MatchRuleHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815))!=null) {
				return MatchRuleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches the first element as a z1230791 form, then binds the rest with label 4. For a
		/// tail ((z1230791 a b) P) this gives a frame with m230754=a, m230788=b and m230812=P. An
		/// empty tail fails at once.
		/// </summary>
		public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// A non-null result of wfeFunctorCheckExpression is cast to Compound, so its cdr is taken
		/// as the form's argument list.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return MatchRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Same two-operand binding as MatchRuleArgs, used by the first branch of EvaluateRuleBody.
		/// </summary>
		public Flowable BindRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// First branch of EvaluateRuleBody: a bare z1230791 form with exactly two arguments.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return BindRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Binder for id 3; follows the same one-argument rule as the other binders.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame local1 = PairFrame.nil;

			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				local1 = local1.addBinding(new Binding(QuerySymbols.z1230787, (Flowable) exp.car));
				return local1;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Entry for id 3; delegates to the body.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals) {
			return EvaluateRuleBody(env, globals);
		}
		public Flowable EvaluateRuleBody(Environment env, Globals globals) {
			// Reads the single call argument, stored under z1230787 by BindFirstArgument; each
			// match attempt starts from an empty PairFrame.
			Sexp local1 = env.lookupVariable(QuerySymbols.z1230787).getHead();
			Flowable local2 = null;
			Frame local3 = PairFrame.nil;

			// Branches are tried in order, so a bare z1230791 form never reaches the z1230815
			// branch. A value matching neither returns Compound.nil.
			if ((local2 = MatchRuleHead(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				// The matched operands are not read in this branch. The result comes only from the
				// functions bound to m230792, z1230793 and m230794 and from the cached key lists.
				Flowable local4 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local5 = env.lookupVariable(QuerySymbols.z1230793);
				Flowable local6 = env.lookupVariable(QuerySymbols.m230794);
				// Each CompoundSlot field is filled lazily with a one-element list around its key
				// and then reused by every later call. EvaluateDisjunctionBody shares slots 57 to
				// 62 with this method.
				Flowable local7 = local6.apply(VbMappingConstants.CompoundSlot62=((VbMappingConstants.CompoundSlot62!=null)?VbMappingConstants.CompoundSlot62:new Compound(VbMappingConstants.QualifiedGetVersionInfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Flowable local8 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local9 = env.lookupVariable(QuerySymbols.z1230793);
				Flowable local10 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local11 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local12 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local13 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local14 = local13.apply(VbMappingConstants.CompoundSlot61=((VbMappingConstants.CompoundSlot61!=null)?VbMappingConstants.CompoundSlot61:new Compound(VbMappingConstants.SystemNamespaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Flowable local15 = env.lookupVariable(QuerySymbols.m230794);
				// m230792 is applied to two-element lists and chained from the left. With k(x)
				// standing for m230794 applied to the list of key x, local20 is
				// m230792(m230792(m230792(k(SystemNamespaceKey), k(ReflectionKey)),
				// k(AssemblyKey)), k(GetExecutingAssemblyKey)).
				Flowable local16 = local12.apply(local14.crossCons(local15.apply(VbMappingConstants.CompoundSlot60=((VbMappingConstants.CompoundSlot60!=null)?VbMappingConstants.CompoundSlot60:new Compound(VbMappingConstants.ReflectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local17 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local18 = local11.apply(local16.crossCons(local17.apply(VbMappingConstants.CompoundSlot59=((VbMappingConstants.CompoundSlot59!=null)?VbMappingConstants.CompoundSlot59:new Compound(VbMappingConstants.AssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local19 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local20 = local10.apply(local18.crossCons(local19.apply(VbMappingConstants.CompoundSlot58=((VbMappingConstants.CompoundSlot58!=null)?VbMappingConstants.CompoundSlot58:new Compound(VbMappingConstants.GetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local21 = local9.apply(local20.crossCons(Compound.nil), null, globals);
				Flowable local22 = env.lookupVariable(QuerySymbols.m230794);
				// local23 is z1230793(k(QualifiedGetVersionInfoKey), m230792(z1230793(local20),
				// k(LocationKey))); the return value pairs it with k(LegalTrademarksKey) through
				// one more m230792.
				Flowable local23 = local5.apply(local7.crossCons(local8.apply(local21.crossCons(local22.apply(VbMappingConstants.CompoundSlot57=((VbMappingConstants.CompoundSlot57!=null)?VbMappingConstants.CompoundSlot57:new Compound(VbMappingConstants.LocationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local24 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local25 = local4.apply(local23.crossCons(local24.apply(VbMappingConstants.CompoundSlot44=((VbMappingConstants.CompoundSlot44!=null)?VbMappingConstants.CompoundSlot44:new Compound(VbMappingConstants.LegalTrademarksKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				return local25;
			}
			else if ((local2 = MatchRuleHeadExpression(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				// Applies m230816 to a three-element list. Its elements are LegalTrademarksKey,
				// the pattern rebuilt as z1230815(z1230791(m230754, m230788), m230812) from the
				// bound parts, and a new id 4 closure over the extended env. When that closure is
				// later called with no arguments, EvaluateSimpleQuery can still read these
				// bindings.
				return env.lookupVariable(QuerySymbols.m230816).apply(((Sexp) VbMappingConstants.LegalTrademarksKey).crossCons(env.lookupVariable(QuerySymbols.z1230815).apply(env.lookupVariable(QuerySymbols.z1230791).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230788).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil)),null, globals).crossCons(new QueryClosure4(4, env, globals).crossCons(Compound.nil))), null, globals);
			}
			else {
				return Compound.nil;
			}

		}
		/// <summary>
		/// Body of id 4 closures. Using the m230754 and m230812 bindings captured in
		/// EvaluateRuleBody, it returns m230818(m230792(z1230819(m230754, m230820()),
		/// k(LegalTrademarksKey)), z1230819(m230812)), where k applies m230794 to the cached
		/// one-key list.
		/// </summary>
		public Flowable EvaluateSimpleQuery(Environment env, Globals globals) {
			Flowable local1 = env.lookupVariable(QuerySymbols.m230818);
			Flowable local2 = env.lookupVariable(QuerySymbols.m230792);
			Flowable local3 = env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230820).apply(Compound.nil,null, globals).crossCons(Compound.nil)),null, globals);
			Flowable local4 = env.lookupVariable(QuerySymbols.m230794);
			Flowable local5 = local2.apply(local3.crossCons(local4.apply(VbMappingConstants.CompoundSlot44=((VbMappingConstants.CompoundSlot44!=null)?VbMappingConstants.CompoundSlot44:new Compound(VbMappingConstants.LegalTrademarksKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
			Flowable local6 = env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil),null, globals);
			return local1.apply(local5.crossCons(local6.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Label 3 step for the z1230815 branch of EvaluateDisjunctionBody; same one-element rule
		/// as BindRulePattern.
		/// </summary>
		public Flowable BindNegatedPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Two-operand binding for MatchNegatedFunctor; lengths other than 2 fail.
		/// </summary>
		public Flowable MatchNegatedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches the first element as a z1230791 form, then continues with label 3, which binds
		/// the single remaining element to m230812.
		/// </summary>
		public Flowable MatchNegatedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				return MatchNegatedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchNegatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return MatchNegatedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Second branch of EvaluateDisjunctionBody: a z1230815 form whose tail is a z1230791 form
		/// followed by one more element.
		/// </summary>
		public Flowable MatchNegatedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815))!=null) {
				return MatchNegatedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// First branch of EvaluateDisjunctionBody: a bare z1230791 form.
		/// </summary>
		public Flowable MatchDisjunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return MatchDisjunctionTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// (a b) binds a to m230754 and b to m230788; other lengths fail.
		/// </summary>
		public Flowable MatchDisjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Binder for id 1.
		/// </summary>
		public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals) {
			Frame local1 = PairFrame.nil;

			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				local1 = local1.addBinding(new Binding(QuerySymbols.z1230787, (Flowable) exp.car));
				return local1;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Entry for id 1.
		/// </summary>
		public Flowable EvaluateDisjunction(Environment env, Globals globals) {
			return EvaluateDisjunctionBody(env, globals);
		}
		/// <summary>
		/// Same two branches and nested construction as EvaluateRuleBody, except that the outermost
		/// key is LegalCopyrightKey and the second branch hands out an id 2 closure.
		/// </summary>
		public Flowable EvaluateDisjunctionBody(Environment env, Globals globals) {
			Sexp local1 = env.lookupVariable(QuerySymbols.z1230787).getHead();
			Flowable local2 = null;
			Frame local3 = PairFrame.nil;

			if ((local2 = MatchDisjunctionHead(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				Flowable local4 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local5 = env.lookupVariable(QuerySymbols.z1230793);
				Flowable local6 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local7 = local6.apply(VbMappingConstants.CompoundSlot62=((VbMappingConstants.CompoundSlot62!=null)?VbMappingConstants.CompoundSlot62:new Compound(VbMappingConstants.QualifiedGetVersionInfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Flowable local8 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local9 = env.lookupVariable(QuerySymbols.z1230793);
				Flowable local10 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local11 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local12 = env.lookupVariable(QuerySymbols.m230792);
				Flowable local13 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local14 = local13.apply(VbMappingConstants.CompoundSlot61=((VbMappingConstants.CompoundSlot61!=null)?VbMappingConstants.CompoundSlot61:new Compound(VbMappingConstants.SystemNamespaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Flowable local15 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local16 = local12.apply(local14.crossCons(local15.apply(VbMappingConstants.CompoundSlot60=((VbMappingConstants.CompoundSlot60!=null)?VbMappingConstants.CompoundSlot60:new Compound(VbMappingConstants.ReflectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local17 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local18 = local11.apply(local16.crossCons(local17.apply(VbMappingConstants.CompoundSlot59=((VbMappingConstants.CompoundSlot59!=null)?VbMappingConstants.CompoundSlot59:new Compound(VbMappingConstants.AssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local19 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local20 = local10.apply(local18.crossCons(local19.apply(VbMappingConstants.CompoundSlot58=((VbMappingConstants.CompoundSlot58!=null)?VbMappingConstants.CompoundSlot58:new Compound(VbMappingConstants.GetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local21 = local9.apply(local20.crossCons(Compound.nil), null, globals);
				Flowable local22 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local23 = local5.apply(local7.crossCons(local8.apply(local21.crossCons(local22.apply(VbMappingConstants.CompoundSlot57=((VbMappingConstants.CompoundSlot57!=null)?VbMappingConstants.CompoundSlot57:new Compound(VbMappingConstants.LocationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable local24 = env.lookupVariable(QuerySymbols.m230794);
				Flowable local25 = local4.apply(local23.crossCons(local24.apply(VbMappingConstants.CompoundSlot45=((VbMappingConstants.CompoundSlot45!=null)?VbMappingConstants.CompoundSlot45:new Compound(VbMappingConstants.LegalCopyrightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
				return local25;
			}
			else if ((local2 = MatchNegatedHead(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				// Mirrors the z1230815 branch of EvaluateRuleBody, with LegalCopyrightKey as the
				// first element and a new id 2 closure that later runs EvaluateNegationBody over
				// this env.
				return env.lookupVariable(QuerySymbols.m230816).apply(((Sexp) VbMappingConstants.LegalCopyrightKey).crossCons(env.lookupVariable(QuerySymbols.z1230815).apply(env.lookupVariable(QuerySymbols.z1230791).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230788).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil)),null, globals).crossCons(new QueryClosure4(2, env, globals).crossCons(Compound.nil))), null, globals);
			}
			else {
				return Compound.nil;
			}

		}
		/// <summary>
		/// Body of id 2 closures; it matches EvaluateSimpleQuery except that the key list wraps
		/// LegalCopyrightKey.
		/// </summary>
		public Flowable EvaluateNegationBody(Environment env, Globals globals) {
			Flowable local1 = env.lookupVariable(QuerySymbols.m230818);
			Flowable local2 = env.lookupVariable(QuerySymbols.m230792);
			Flowable local3 = env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230820).apply(Compound.nil,null, globals).crossCons(Compound.nil)),null, globals);
			Flowable local4 = env.lookupVariable(QuerySymbols.m230794);
			Flowable local5 = local2.apply(local3.crossCons(local4.apply(VbMappingConstants.CompoundSlot45=((VbMappingConstants.CompoundSlot45!=null)?VbMappingConstants.CompoundSlot45:new Compound(VbMappingConstants.LegalCopyrightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Compound.nil)), null, globals);
			Flowable local6 = env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil),null, globals);
			return local1.apply(local5.crossCons(local6.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder for id 0.
		/// </summary>
		public Flowable BindDisjunctionArgument(Compound exp, Environment env, Globals globals) {
			Frame local1 = PairFrame.nil;

			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				local1 = local1.addBinding(new Binding(QuerySymbols.z1230787, (Flowable) exp.car));
				return local1;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Entry for id 0.
		/// </summary>
		public Flowable EvaluateUniqueQuery(Environment env, Globals globals) {
			return EvaluateUniqueQueryBody(env, globals);
		}
		public Flowable EvaluateUniqueQueryBody(Environment env, Globals globals) {
			Sexp local1 = env.lookupVariable(QuerySymbols.z1230787).getHead();
			Flowable local2 = null;
			Frame local3 = PairFrame.nil;

			// First branch: a bare z1230791 form with two operands; the second step also binds the
			// whole form to z1230873.
			if ((local2 = MatchUniqueQuery(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				Flowable local4 = null;

				// m230904 is bound by none of the frames built here; any head other than
				// Globals.FALSE chooses the assertion path.
				if (env.lookupVariable(QuerySymbols.m230904).getHead()!=Globals.FALSE) {
					local4 = EvaluateAssertion(env, globals);
				}
				else {
					// m230882 is applied to the HelpFileKey list, and the function it returns is
					// then applied to the rebuilt form z1230791(m230754, m230788).
					Flowable local5 = env.lookupVariable(QuerySymbols.m230882);
					Compound local6 = VbMappingConstants.CompoundSlot47=((VbMappingConstants.CompoundSlot47!=null)?VbMappingConstants.CompoundSlot47:new Compound(VbMappingConstants.HelpFileKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Flowable local7 = local5.apply(local6, null, globals);
					local4 = local7.apply(env.lookupVariable(QuerySymbols.z1230791).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230788).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil), null, globals);
				}

				return local4;
			}
			else if ((local2 = MatchUniqueHead(local1, local3, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) local2.getHead());
				Flowable local8 = null;

				if (env.lookupVariable(QuerySymbols.m230904).getHead()!=Globals.FALSE) {
					local8 = EvaluateAssertionBody(env, globals);
				}
				else {
					Flowable local9 = env.lookupVariable(QuerySymbols.m230882);
					Compound local10 = VbMappingConstants.CompoundSlot47=((VbMappingConstants.CompoundSlot47!=null)?VbMappingConstants.CompoundSlot47:new Compound(VbMappingConstants.HelpFileKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Flowable local11 = local9.apply(local10, null, globals);
					// Unlike the first branch, the function from m230882 receives the original
					// expression bound to z1230873 rather than a rebuilt form.
					local8 = local11.apply(env.lookupVariable(QuerySymbols.z1230873).crossCons(Compound.nil), null, globals);
				}

				return local8;
			}
			else {
				return Compound.nil;
			}

		}
		/// <summary>
		/// Label 2 step: records the expression that passed the match under z1230873, so later
		/// steps can use it whole.
		/// </summary>
		public Flowable BindQueryVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(QuerySymbols.z1230873, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Runs MatchAssertionHead, then for each frame it yields, label 2 adds the whole
		/// expression.
		/// </summary>
		public Flowable MatchUniqueHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable local1 = null;

			local1 = MatchAssertionHead(exp, cframe, env, globals);

			return local1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));

		}
		/// <summary>
		/// Accepts a z1230815 form and matches its tail.
		/// </summary>
		public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815))!=null) {
				return MatchAssertionTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches the first tail element through MatchAssertionFunctor, then continues with label
		/// 1 on the rest.
		/// </summary>
		public Flowable MatchAssertionTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				return MatchAssertionFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Label 1 step: the rest must be exactly one element, which is bound to m230812.
		/// </summary>
		public Flowable BindAssertionPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil)) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return MatchAssertionArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// (a b) binds a to m230754 and b to m230788; other lengths fail.
		/// </summary>
		public Flowable MatchAssertionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Assertion path of the first branch: forces z1230901, then returns m230794 applied to the
		/// UpgradeSupportHelpFileKey list.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals) {
			// The forced solutions are discarded; the call runs for what evaluating it does,
			// before the result is built.
			env.lookupVariable(QuerySymbols.z1230901).apply(Compound.nil,null, globals).forceAllSolutions();
			Flowable local1 = env.lookupVariable(QuerySymbols.m230794);
			Flowable local2 = local1.apply(VbMappingConstants.CompoundSlot46=((VbMappingConstants.CompoundSlot46!=null)?VbMappingConstants.CompoundSlot46:new Compound(VbMappingConstants.UpgradeSupportHelpFileKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return local2;
		}
		/// <summary>
		/// Assertion path of the second branch: after forcing z1230901 as EvaluateAssertion does,
		/// returns m230818(k(UpgradeSupportHelpFileKey), z1230819(z1230915(m230812))).
		/// </summary>
		public Flowable EvaluateAssertionBody(Environment env, Globals globals) {
			env.lookupVariable(QuerySymbols.z1230901).apply(Compound.nil,null, globals).forceAllSolutions();
			Flowable local1 = env.lookupVariable(QuerySymbols.m230818);
			Flowable local2 = env.lookupVariable(QuerySymbols.m230794);
			Flowable local3 = local2.apply(VbMappingConstants.CompoundSlot46=((VbMappingConstants.CompoundSlot46!=null)?VbMappingConstants.CompoundSlot46:new Compound(VbMappingConstants.UpgradeSupportHelpFileKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Flowable local4 = env.lookupVariable(QuerySymbols.z1230819);
			Flowable local5 = env.lookupVariable(QuerySymbols.z1230915);
			Flowable local6 = env.lookupVariable(QuerySymbols.m230812);
			Compound local7 = local5.apply(local6.crossCons(Compound.nil),null, globals).crossCons(Compound.nil);
			Flowable local8 = local4.apply(local7, null, globals);
			Compound local9 = local3.crossCons(local8.crossCons(Compound.nil));
			Flowable local10 = local1.apply(local9, null, globals);
			return local10;
		}
		/// <summary>
		/// Label 0 step: binds the whole bare form to z1230873.
		/// </summary>
		public Flowable BindUniqueVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(QuerySymbols.z1230873, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts a z1230791 form and binds its two operands.
		/// </summary>
		public Flowable MatchUniqueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791))!=null) {
				return MatchUniqueArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchUniqueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// First-branch matcher for EvaluateUniqueQueryBody: binds the operands first, then label 0
		/// adds the whole expression.
		/// </summary>
		public Flowable MatchUniqueQuery(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable local1 = null;

			local1 = MatchUniqueFunctor(exp, cframe, env, globals);

			return local1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals}));

		}
	}
}
