/*
 * Implements four rule bodies of a pattern-matching procedure that turn matched argument lists
 * into code-generation trees, with closureid choosing which rule apply runs. apply matches the
 * arguments into a frame, adjoins it to the captured env and runs a body that defines helper
 * variables there and builds a tree by calling procedures looked up in that environment (Segment,
 * IdKeyword, PercentSeq and the like). Rule 3 builds a property and backing field for a class
 * instance, rule 2 a class constructor that calls a startup module's main method, and rules 1 and
 * 0 return an empty segment or a factory call. Multi-valued streams are resumed through call,
 * which GenericInternalFunction invokes with the label and state packed when the flatmap was set
 * up. Label 1 writes the adjoined environment into the static InternalFunction.addjoinresult
 * before expanding.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid; the environment it holds comes from the
	/// base ClosureAtom and is the parent of every frame adjoined during apply.
	/// </summary>
	[Serializable]
	public class CharacterProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 3, 2, 1 or 0. getcopy passes it on, so copies run the
		/// same rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public CharacterProcedure (int cid, Environment env, Globals globals)
			: base (env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args against the rule chosen by closureid, runs that rule's body in a new frame
		/// over this.env, and returns the body's stream. When the match fails the result depends on
		/// exp: CallXOperator gives the empty stream, a symbol is returned as is, and anything else
		/// throws.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable returncontinuation = null;
			Flowable matchresult = null;
			// Each case leaves matchresult as KStream.theEmptyStream on a failed match, which the
			// check after the switch relies on.
			switch (closureid) {
			// Rule 3 needs exactly three arguments, bound as FullClassName, ClassName and
			// NeedStatic.
			case 3:
				matchresult = BindTripleFrame (args, this.env, globals);
				if (((object)matchresult != (object)KStream.theEmptyStream)) {
					returncontinuation =
					            RunRuleBody (this.env.adjoin ((Frame)(object)matchresult.getHead ()), globals);
				}
				break;
			// Rule 2 needs one argument and passes only when
			// ActivexComponentsGeneratesMainInvokation is not FALSE.
			case 2:
				matchresult = MatchFirstArgument (args, this.env, globals);
				if (((object)matchresult != (object)KStream.theEmptyStream)) {
					// Outside a CallXOperator call only the head of the match stream is expanded.
					if (((object)exp != (object)LispSymbols.CallXOperator)) {
						returncontinuation =
						            ExpandRuleBody (this.env.adjoin ((Frame)(object)matchresult.getHead ()), globals);
					} else {
						// Under CallXOperator every match in the stream is expanded by flatmapping
						// through call label 1, which receives globals in state[0].
						returncontinuation = matchresult.flatmap (new GenericInternalFunction (this, 1, new Object[] {
							globals}));
					}
				}
				break;
			// Rule 1 needs one argument and yields an empty segment.
			case 1:
				matchresult = BindSingleFrame (args, this.env, globals);
				if (((object)matchresult != (object)KStream.theEmptyStream)) {
					returncontinuation =
					            EmptyFlowable (this.env.adjoin ((Frame)(object)matchresult.getHead ()), globals);
				}
				break;
			// Rule 0 takes no arguments; it runs with an empty frame, and any argument at all
			// makes the match fail.
			case 0:
				if (((object)args == (object)Compound.nil)) {
					matchresult = PairFrame.nil;
					returncontinuation =
					            ResolveGoal (this.env.adjoin ((Frame)(object)matchresult.getHead ()), globals);
				} else {
					matchresult = KStream.theEmptyStream;
				}
				break;
			}
			// Failure handling: an empty stream tells a CallXOperator caller there is no solution;
			// otherwise a symbol expression is handed back unevaluated.
			if ((object)matchresult == (object)KStream.theEmptyStream) {
				if ((object)exp == (object)LispSymbols.CallXOperator) {
					returncontinuation = KStream.theEmptyStream;
				} else {
					if ((object)exp is SymbolAtom) {
						returncontinuation = exp;
					} else {
						// A non-symbol expression that no rule matched cannot be handled here.
						throw new OutOfTheLanguageException (exp);
					}
				}
			}
			return returncontinuation;
		}
		/// <summary>
		/// Resumes a flatmap set up elsewhere in this class. state holds what was packed at that
		/// point: environment and globals for labels 3 and 2, globals for label 1, and the match
		/// stream for label 0.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
			// Reached from the GenerateCsharp flatmap in RunRuleBody; with label 2 it forms a
			// short-circuit OR of GenerateCsharp and NeedStatic.
			case 3:
				result = ResolveConditionIfTrue (arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 2:
				result = ResolveConditionIfFalse (arg, (Environment)state[0], (Globals)state[1]);
				break;
			// Each match frame from rule 2 gets its own environment. That environment is stored in
			// the shared static field and is then expanded.
			case 1:
				InternalFunction.addjoinresult = this.env.adjoin ((Frame)(object)arg.getHead ());
				result = ExpandRuleBody (InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Filter step of FilterMatches: a non-FALSE guard value lets the saved match stream
			// through, and FALSE drops it.
			case 0:
				if (((object)arg != (object)Globals.FALSE)) {
					result = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid but binds the copy to env. The constructor ignores its globals argument,
		/// so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new CharacterProcedure (closureid, env, null);
		}
		/// <summary>
		/// Binds the three arguments in order by walking car/cdr. Any length other than 3 returns
		/// the empty stream instead of a frame.
		/// </summary>
		public Flowable BindTripleFrame (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length () == 3)) {
				frame =
				            frame.addBinding (new Binding (LispSymbols.FullClassName,
				                                           (Flowable)exp.car));
				exp = exp.cdr;
				frame =
				            frame.addBinding (new Binding (LispSymbols.ClassName,
				                                           (Flowable)exp.car));
				exp = exp.cdr;
				frame =
				            frame.addBinding (new Binding (LispSymbols.NeedStatic,
				                                           (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the tree for rule 3. It first defines MethodName, AddMethodFlag, PrivateVar,
		/// StaticModifier and ClassFromCompServer in env, in that order, because each later step
		/// reads the earlier ones. When AddMethodFlag is FALSE the result is an empty segment.
		/// </summary>
		public Flowable RunRuleBody (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable (LispSymbols.MethodName,
			                           (Flowable)ComponentServerConstants.DefaultInstanceName)).forceAllSolutions ();
			Environment e = env;
			SymbolAtom symbol = LispSymbols.AddMethodFlag;
			Flowable result;
			// IsNull on the GetHash lookup of FullClassName in GlobalClasses gives FALSE for
			// result when the class is absent and TRUE when it is present.
			if (env.lookupVariable (LispSymbols.IsNull).apply (env.lookupVariable (LispSymbols.GetHash).apply (env.lookupVariable (LispSymbols.FullClassName).crossCons (env.lookupVariable (LispSymbols.GlobalClasses).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).getHead () != (object)Globals.FALSE) {
				result = Globals.FALSE;
			} else
				result = Globals.TRUE;
			Flowable valp;
			// A class found in GlobalClasses gets MethodName renamed from
			// GetGlobalNameStr(ClassName), and AddMethodFlag becomes TRUE.
			if (((result.getHead () != (object)Globals.FALSE))) {
				valp = MarkVariableSet (env, globals);
			} else {
				// Otherwise the same lookup is tried in UserGlobalClasses. A hit there keeps the
				// default MethodName and still sets AddMethodFlag to TRUE.
				if (env.lookupVariable (LispSymbols.IsNull).apply (env.lookupVariable (LispSymbols.GetHash).apply (env.lookupVariable (LispSymbols.FullClassName).crossCons (env.lookupVariable (LispSymbols.UserGlobalClasses).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).getHead () != (object)Globals.FALSE) {
					result = Globals.FALSE;
				} else
					result = Globals.TRUE;
				if ((result.getHead () != (object)Globals.FALSE)) {
					valp = Globals.TRUE;
				} else {
					// Neither table holds the class: this tests the head of Globals.TRUE itself,
					// so valp ends as FALSE whenever that head is not FALSE, and no property is
					// emitted.
					if (((((Sexp)Globals.TRUE)).getHead () != (object)Globals.FALSE)) {
						result = Globals.FALSE;
						valp = result;
					} else
						valp = Globals.FALSE;
				}
			}
			((Sexp)e.defineVariable (symbol, valp)).forceAllSolutions ();
			((Sexp)env.defineVariable (LispSymbols.PrivateVar,
			                           env.lookupVariable (LispSymbols.StringAppend).apply (((Sexp)ComponentServerConstants.PrivateVarPrefix).crossCons (env.lookupVariable (LispSymbols.MethodName).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions ();
			// PrivateVar, defined just above, was built from MethodName after the possible rename,
			// so the rename must come first.
			Environment e1 = env;
			SymbolAtom symbol1 = LispSymbols.StaticModifier;
			Flowable val;
			// The condition is GenerateCsharp OR NeedStatic, worked out through call labels 3 and
			// 2. Both FALSE gives an empty StaticModifier segment; otherwise it holds
			// SharedModifier().
			if (env.lookupVariable (LispSymbols.GenerateCsharp).flatmap (new GenericInternalFunction (this, 3, new Object[] { env, globals })).getHead () == (object)Globals.FALSE) {
				val = env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil,
				                                                      (Flowable)null, globals);
			} else {
				val =
				            env.lookupVariable (LispSymbols.Segment).apply (env.lookupVariable (LispSymbols.SharedModifier).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                                                            (Flowable)null, globals);
			}
			((Sexp)e1.defineVariable (symbol1, val)).forceAllSolutions ();
			((Sexp)env.defineVariable (LispSymbols.ClassFromCompServer,
			                           MUtils.the_sexecuting (LispSymbols.IsClassFromCompServer,
			                                                  env.lookupVariable (LispSymbols.ActivexComponentsManagerGlobal)).apply (env.lookupVariable (LispSymbols.FullClassName).crossCons ((Flowable)Compound.nil),
			                                                                                                                         (Flowable)null, globals))).forceAllSolutions ();
			// ClassFromCompServer, defined just above, decides below whether a backing field and
			// lazy creation are emitted or the instance comes from BuildResultStream.
			Flowable result1;
			if (((env.lookupVariable (LispSymbols.AddMethodFlag).getHead () != (object)Globals.FALSE))) {
				// The GlobalClasses test is repeated here because result was overwritten when
				// AddMethodFlag was chosen.
				if (env.lookupVariable (LispSymbols.IsNull).apply (env.lookupVariable (LispSymbols.GetHash).apply (env.lookupVariable (LispSymbols.FullClassName).crossCons (env.lookupVariable (LispSymbols.GlobalClasses).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).getHead () != (object)Globals.FALSE) {
					result = Globals.FALSE;
				} else
					result = Globals.TRUE;
				// Builds one Segment from three parts appended in order. First a
				// LogDefinstMultipleInstances log entry, only for GlobalClasses hits. Next, for
				// classes not from the component server, a private field list named PrivateVar of
				// type ClassName set to Nothing. Last, a VbPropertyKeyword node. StaticModifier is
				// appended rather than consed, so an empty one adds no modifier. The property's
				// second VbSubDecl body is either "if PrivateVar is Nothing assign new ClassName,
				// then return PrivateVar" or the BuildResultStream tree.
				result1 =
				    env.lookupVariable (LispSymbols.Segment).apply (
				        ((result.getHead () == (object)Globals.FALSE)
				            ? env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals)
				            : env.lookupVariable (LispSymbols.LogAndGetEwi).apply (env.lookupVariable (LispSymbols.LogDefinstMultipleInstances).crossCons (env.lookupVariable (LispSymbols.MethodName).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals)).crossAppend (
				            ((env.lookupVariable (LispSymbols.ClassFromCompServer).getHead () == (object)Globals.FALSE)
				                ? env.lookupVariable (LispSymbols.Segment).apply (
				                      env.lookupVariable (LispSymbols.DefListKeyword).apply (
				                          env.lookupVariable (LispSymbols.Segment).apply (
				                              env.lookupVariable (LispSymbols.PrivateModifier).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (env.lookupVariable (LispSymbols.StaticModifier).crossAppend ((Flowable)Compound.nil)),
				                              (Flowable)null, globals).crossCons (
				                          env.lookupVariable (LispSymbols.Segment).apply (
				                              env.lookupVariable (LispSymbols.DefKeyword).apply (
				                                  env.lookupVariable (LispSymbols.PrivateVar).crossCons (
				                                  env.lookupVariable (LispSymbols.ConstructorKeyword).apply (env.lookupVariable (LispSymbols.ClassName).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				                                  env.lookupVariable (LispSymbols.NothingKeyword).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil))),
				                                  (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                              (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                          (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                      (Flowable)null, globals)
				                : env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals)).crossAppend (
				                env.lookupVariable (LispSymbols.VbPropertyKeyword).apply (
				                    env.lookupVariable (LispSymbols.Segment).apply (
				                        env.lookupVariable (LispSymbols.PublicModifier).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (env.lookupVariable (LispSymbols.StaticModifier).crossAppend ((Flowable)Compound.nil)),
				                        (Flowable)null, globals).crossCons (
				                    env.lookupVariable (LispSymbols.VbSubDecl).apply (
				                        env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.ConstructorKeyword).apply (env.lookupVariable (LispSymbols.ClassName).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.MethodName).crossCons (
				                        env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil))))),
				                        (Flowable)null, globals).crossCons (
				                    env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                    env.lookupVariable (LispSymbols.VbSubDecl).apply (
				                        env.lookupVariable (LispSymbols.Segment).apply (
				                            env.lookupVariable (LispSymbols.PublicModifier).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (env.lookupVariable (LispSymbols.StaticModifier).crossAppend ((Flowable)Compound.nil)),
				                            (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.ConstructorKeyword).apply (env.lookupVariable (LispSymbols.ClassName).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.MethodName).crossCons (
				                        env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                        env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                        ((env.lookupVariable (LispSymbols.ClassFromCompServer).getHead () == (object)Globals.FALSE)
				                            ? env.lookupVariable (LispSymbols.SeqKeyword).apply (
				                                  env.lookupVariable (LispSymbols.IfKeyword).apply (
				                                      env.lookupVariable (LispSymbols.VbIsKeyword).apply (
				                                          env.lookupVariable (LispSymbols.IdKeyword).apply (env.lookupVariable (LispSymbols.PrivateVar).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				                                          env.lookupVariable (LispSymbols.NothingKeyword).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                                          (Flowable)null, globals).crossCons (
				                                      env.lookupVariable (LispSymbols.AssignKeyword).apply (
				                                          env.lookupVariable (LispSymbols.IdKeyword).apply (env.lookupVariable (LispSymbols.PrivateVar).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				                                          env.lookupVariable (LispSymbols.NewKeyword).apply (
				                                              env.lookupVariable (LispSymbols.ConstructorKeyword).apply (env.lookupVariable (LispSymbols.ClassName).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                                              (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                                          (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                                      (Flowable)null, globals).crossCons (
				                                  env.lookupVariable (LispSymbols.ReturnKeyword).apply (
				                                      env.lookupVariable (LispSymbols.IdKeyword).apply (env.lookupVariable (LispSymbols.PrivateVar).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                                      (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                                  (Flowable)null, globals)
				                            : BuildResultStream (env, globals)).crossCons ((Flowable)Compound.nil)))))),
				                        (Flowable)null, globals).crossCons (
				                    env.lookupVariable (LispSymbols.NopKeyword).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				                    env.lookupVariable (LispSymbols.NopKeyword).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil)))))),
				                    (Flowable)null, globals).crossCons ((Flowable)Compound.nil))),
				        (Flowable)null, globals);
			} else
				result1 = env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil,
				                                                          (Flowable)null, globals);
			return result1;
		}
		/// <summary>
		/// Builds the property body for classes from the component server: a sequence returning the
		/// result of a call on GetFactoryName() that takes DefaultInstanceName and the ArrowRes of
		/// FullClassName's dotted type name.
		/// </summary>
		public Flowable BuildResultStream (Environment env, Globals globals)
		{
			// The ScClassRefStr call is forced for its effect and its value is discarded. Its
			// argument list is created on first use and then reused from the static ScClassRefArgs
			// field.
			MUtils.the_sexecuting (LispSymbols.ScClassRefStr,
			                       env.lookupVariable (LispSymbols.Helpers)).apply (((ComponentServerConstants.ScClassRefArgs != null) ? (ComponentServerConstants.ScClassRefArgs) : ((ComponentServerConstants.ScClassRefArgs =
			                                                                                                                                  new Compound (ComponentServerConstants.ScClassRefKey,
			                                                                                                                                                (Compound)Compound.nil)))),
			                                                                        (Flowable)null, globals).forceAllSolutions ();
			return
			    env.lookupVariable (LispSymbols.SeqKeyword).apply (
			        env.lookupVariable (LispSymbols.ReturnKeyword).apply (
			            env.lookupVariable (LispSymbols.FuncallKeyword).apply (
			                env.lookupVariable (LispSymbols.DotKeyword).apply (
			                    env.lookupVariable (LispSymbols.IdKeyword).apply (env.lookupVariable (LispSymbols.GetFactoryName).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			                                                                      (Flowable)null, globals).crossCons (
			                    env.lookupVariable (LispSymbols.GenericIdKeyword).apply (((Sexp)ComponentServerConstants.DefaultInstanceName).crossCons (env.lookupVariable (LispSymbols.ArrowRes).apply (env.lookupVariable (LispSymbols.CompleteNameToTypeDot).apply (env.lookupVariable (LispSymbols.FullClassName).crossCons ((Flowable)Compound.nil),
			                                                                                                                                                                                                                                                     (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			                                                                                                                                                                                                   (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
			                                                                             (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
			                    (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			                (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			            (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			        (Flowable)null, globals);
		}
		/// <summary>
		/// Left side of the OR: a non-FALSE value is returned at once, and FALSE falls through to
		/// NeedStatic via call label 2.
		/// </summary>
		public Flowable ResolveConditionIfTrue (Sexp arg, Environment env, Globals globals)
		{
			// The condition must already be a constant; a symbolic value throws instead of being
			// deferred.
			if ((arg.symbolicP ())) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg == (object)Globals.FALSE))) {
				return
				    env.lookupVariable (LispSymbols.NeedStatic).flatmap (new GenericInternalFunction (this, 2,
				                                                                                      new Object[] { env,
					globals }));
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Right side of the OR: the value decides the result. FALSE stays FALSE and anything else
		/// is returned as is.
		/// </summary>
		public Flowable ResolveConditionIfFalse (Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP ())) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg == (object)Globals.FALSE))) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Uses setVariable, not defineVariable, so MethodName must already exist in env, as
		/// RunRuleBody ensures. Returning TRUE makes AddMethodFlag true.
		/// </summary>
		public Flowable MarkVariableSet (Environment env, Globals globals)
		{
			env.setVariable (LispSymbols.MethodName,
			                 env.lookupVariable (LispSymbols.GetGlobalNameStr).apply (env.lookupVariable (LispSymbols.ClassName).crossCons ((Flowable)Compound.nil),
			                                                                          (Flowable)null, globals)).forceAllSolutions ();
			return Globals.TRUE;
		}
		/// <summary>
		/// Accepts exactly one argument, that is a non-nil list whose cdr is nil, binds it as Name,
		/// then applies the guard in FilterMatches.
		/// </summary>
		public Flowable MatchFirstArgument (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != (object)Compound.nil && (exp.cdr == (object)Compound.nil)))) {
				return
				    FilterMatches (AddBindingFrame (exp.car, frame, env, globals), env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the match frame on only when ActivexComponentsGeneratesMainInvokation, seen
		/// through that frame, is not FALSE. An empty match or an empty guard stream gives the
		/// empty stream.
		/// </summary>
		public Flowable FilterMatches (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if ((matchresult == (object)KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			result = null;
			// The match result itself is cast to Frame and adjoined so the guard lookup sees the
			// new Name binding.
			result = LookupEmptyResult (env.adjoin ((Frame)(object)matchresult), globals);
			if (((result == (object)KStream.theEmptyStream))) {
				result = KStream.theEmptyStream;
			} else {
				// A single guard value is compared directly with FALSE. A stream of several values
				// is filtered one by one through call label 0, so each non-FALSE value yields the
				// match again.
				if (((result.isSingletonStream ()))) {
					if (((result != (object)Globals.FALSE))) {
						result = matchresult;
					} else {
						result = KStream.theEmptyStream;
					}
				} else {
					result = result.flatmap (new GenericInternalFunction (this, 0, new Object
				                                                          []{ matchresult }));
				}
			}
			return result;
		}
		/// <summary>
		/// Only reads the guard variable; globals is not used.
		/// </summary>
		public Flowable LookupEmptyResult (Environment env, Globals globals)
		{
			return env.lookupVariable (LispSymbols.ActivexComponentsGeneratesMainInvokation);
		}
		/// <summary>
		/// Adds one Name binding to cframe and returns the extended frame as the match result.
		/// </summary>
		public Flowable AddBindingFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe =
			            cframe.addBinding (new Binding (LispSymbols.Name,
			                                            (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Builds rule 2's tree. If the project's startup module differs from StartupModuleDefault,
		/// it emits a class constructor named Name whose body calls MainMethodName on that module.
		/// When they match, StaticConstBody stays nil and TRUE is returned instead.
		/// </summary>
		public Flowable ExpandRuleBody (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable (LispSymbols.StaticConstBody,
			                           (Flowable)Compound.nil)).forceAllSolutions ();
			((Sexp)env.defineVariable (LispSymbols.StartupModuleName,
			                           env.lookupVariable (LispSymbols.QualaraProjectInfoGetStartupModuleName).apply (env.lookupVariable (LispSymbols.GetProject).apply ((Compound)Compound.nil,
			                                                                                                                                                          (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
			                                                                                                      (Flowable)null, globals))).forceAllSolutions ();
			Flowable result;
			// IsEqual of the startup module and the default sets result to FALSE, and a mismatch
			// sets it to TRUE, which enables the constructor body.
			if (env.lookupVariable (LispSymbols.IsEqual).apply (env.lookupVariable (LispSymbols.StartupModuleName).crossCons (((Sexp)ComponentServerConstants.StartupModuleDefault).crossCons ((Flowable)Compound.nil)),
			                                                    (Flowable)null, globals).getHead () != (object)Globals.FALSE) {
				result = Globals.FALSE;
			} else
			result =
			            Globals.TRUE;
			if (((result.getHead () != (object)Globals.FALSE))) {
				Environment e = env;
				SymbolAtom symbol = LispSymbols.StaticConstBody;
				// The call tree is %seq(%call(%dot(%id(StartupModuleName), %id(MainMethodName)),
				// %param())). Its argument list is cached in the static MainMethodNameArgs field.
				Flowable val =
				    env.lookupVariable (LispSymbols.PercentSeq).apply (
				        env.lookupVariable (LispSymbols.PercentCall).apply (
				            env.lookupVariable (LispSymbols.PercentDot).apply (
				                env.lookupVariable (LispSymbols.PercentId).apply (env.lookupVariable (LispSymbols.StartupModuleName).crossCons ((Flowable)Compound.nil),
				                                                                  (Flowable)null, globals).crossCons (
				                env.lookupVariable (LispSymbols.PercentId).apply ((ComponentServerConstants.MainMethodNameArgs != null) ? (ComponentServerConstants.MainMethodNameArgs) : ((ComponentServerConstants.MainMethodNameArgs =
				                                                                                                                                                              new Compound (ComponentServerConstants.MainMethodName,
				                                                                                                                                                                            (Compound)Compound.nil))),
				                                                                  (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                (Flowable)null, globals).crossCons (
				            env.lookupVariable (LispSymbols.PercentParam).apply ((Compound)Compound.nil,
				                                                                 (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				            (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				        (Flowable)null, globals);
				// setVariable overwrites the nil placeholder defined at the start, so that
				// definition must stay first.
				e.setVariable (symbol, val).forceAllSolutions ();
			}
			((Sexp)env.defineVariable (LispSymbols.TargetType,
			                           (env.lookupVariable (LispSymbols.GenerateCsharp).getHead () == (object)Globals.FALSE) ? (env.lookupVariable (LispSymbols.PercentVoid).apply ((Compound)Compound.nil,
			                                                                                                                                                                         (Flowable)null, globals)) : (env.lookupVariable (LispSymbols.PercentVoidAt).apply ((Compound)Compound.nil,
			                                                                                                                                                                                                                                                           (Flowable)null, globals)))).forceAllSolutions ();
			Flowable result1;
			// A non-nil StaticConstBody arises only in the mismatch case above, so this is the
			// same test made again through IsNull.
			if (env.lookupVariable (LispSymbols.IsNull).apply (env.lookupVariable (LispSymbols.StaticConstBody).crossCons ((Flowable)Compound.nil),
			                                                   (Flowable)null, globals).getHead () == (object)Globals.FALSE) {
				// Here result is TRUE, and no shared marker is added, only when CurrentModuleName
				// is a module in SymbolTableGlobal and GenerateCsharp is FALSE. A non-module, or
				// C# output, gives FALSE.
				if (MUtils.the_sexecuting (LispSymbols.IsModule,
				                           env.lookupVariable (LispSymbols.SymbolTableGlobal)).apply (env.lookupVariable (LispSymbols.CurrentModuleName).crossCons ((Flowable)Compound.nil),
				                                                                                      (Flowable)null, globals).getHead () != (object)Globals.FALSE) {
					if (env.lookupVariable (LispSymbols.GenerateCsharp).getHead () != (object)Globals.FALSE) {
						result = Globals.FALSE;
					} else
						result = Globals.TRUE;
				} else
					result = Globals.FALSE;
				// Builds Segment(%ClassConstructor(Name, %args(), %seq(StaticConstBody),
				// shared-part)). The shared part is Segment(%shared()) when result is FALSE and
				// empty otherwise; it is appended, so an empty one adds nothing.
				result1 =
				    env.lookupVariable (LispSymbols.Segment).apply (
				        env.lookupVariable (LispSymbols.PercentClassConstructor).apply (
				            env.lookupVariable (LispSymbols.Name).crossCons (
				            env.lookupVariable (LispSymbols.PercentArgs).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons (
				            env.lookupVariable (LispSymbols.PercentSeq).apply (env.lookupVariable (LispSymbols.StaticConstBody).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (
				            ((result.getHead () == (object)Globals.FALSE)
				                ? env.lookupVariable (LispSymbols.Segment).apply (env.lookupVariable (LispSymbols.PercentShared).apply ((Compound)Compound.nil, (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals)
				                : env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil, (Flowable)null, globals)).crossAppend ((Flowable)Compound.nil)))),
				            (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				        (Flowable)null, globals);
			} else
				result1 = Globals.TRUE;
			return result1;
		}
		/// <summary>
		/// Like MatchFirstArgument but with no guard: one argument bound as Name, otherwise the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleFrame (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != (object)Compound.nil && (exp.cdr == (object)Compound.nil)))) {
				frame =
				            frame.addBinding (new Binding (LispSymbols.Name,
				                                           (Flowable)exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1's body ignores its frame and always yields an empty segment.
		/// </summary>
		public Flowable EmptyFlowable (Environment env, Globals globals)
		{
			return
			    env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil,
			                                                    (Flowable)null, globals);
		}
		/// <summary>
		/// Rule 0's body. It emits a factory call only when IsFeatureEnabled is not FALSE and
		/// GetProjectType() equals StandardExe; otherwise it gives an empty segment.
		/// </summary>
		public Flowable ResolveGoal (Environment env, Globals globals)
		{
			Flowable result;
			// When IsFeatureEnabled is FALSE the conditional yields FALSE, and the project type is
			// not looked up at all.
			if ((((env.lookupVariable (LispSymbols.IsFeatureEnabled).getHead () == (object)Globals.FALSE) ? Globals.FALSE : env.lookupVariable (LispSymbols.IsEqual).apply (env.lookupVariable (LispSymbols.GetProjectType).apply ((Compound)Compound.nil,
			                                                                                                                                                                                                                        (Flowable)null,
			                                                                                                                                                                                                                        globals).crossCons (env.lookupVariable (LispSymbols.StandardExe).crossCons ((Flowable)Compound.nil)),
			                                                                                                                                                                                   (Flowable)null, globals)).getHead () != (object)Globals.FALSE)) {
				// The tree is a Segment holding a call on the dotted pair of
				// Id(ScClassRefStr(FactoryClassRefKey)) and Id(FactoryMethodName). Both argument
				// lists are built on first use and kept in static fields of
				// ComponentServerConstants.
				result =
				    env.lookupVariable (LispSymbols.Segment).apply (
				        env.lookupVariable (LispSymbols.FuncallKeyword).apply (
				            env.lookupVariable (LispSymbols.DotKeyword).apply (
				                env.lookupVariable (LispSymbols.IdKeyword).apply (
				                    MUtils.the_sexecuting (LispSymbols.ScClassRefStr,
				                                           env.lookupVariable (LispSymbols.Helpers)).apply (((ComponentServerConstants.FactoryClassRefArgs != null) ? (ComponentServerConstants.FactoryClassRefArgs) : ((ComponentServerConstants.FactoryClassRefArgs =
				                                                                                                                                                                                  new Compound (ComponentServerConstants.FactoryClassRefKey,
				                                                                                                                                                                                                (Compound)Compound.nil)))),
				                                                                                            (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				                    (Flowable)null, globals).crossCons (
				                env.lookupVariable (LispSymbols.IdKeyword).apply (((ComponentServerConstants.FactoryMethodArgs != null) ? (ComponentServerConstants.FactoryMethodArgs) : ((ComponentServerConstants.FactoryMethodArgs =
				                                                                                                                                                                          new Compound (ComponentServerConstants.FactoryMethodName,
				                                                                                                                                                                                        (Compound)Compound.nil)))),
				                                                                  (Flowable)null, globals).crossCons ((Flowable)Compound.nil)),
				                (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				            (Flowable)null, globals).crossCons ((Flowable)Compound.nil),
				        (Flowable)null, globals);
			} else
				result =
				            env.lookupVariable (LispSymbols.Segment).apply ((Compound)Compound.nil,
				                                                            (Flowable)null, globals);
			return result;
		}
	}
}
