/*
 * Sets up a Kablok runtime environment and defines one closure type that matches argument lists.
 * PreludeLoader.initialize loads two prelude segments, then a fixed sequence of primitive groups,
 * then two extra bindings, all into the same env. Each step is forced before the next one starts.
 * CommonAtoms holds preallocated atoms in public static fields, so every caller shares them.
 * ListWalkClosure.apply uses closureid to pick a matcher, runs the matching body in the closure's
 * environment extended with the matched frame, and falls back to an empty stream, a symbol or an
 * exception when matching yields KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

namespace Typer.Bootstrap2 {
	/// <summary>
	/// A holder of shared atoms, built once when the class is first used. The fields are public
	/// static and not readonly, so any code can reassign one and every reader then sees the new
	/// value.
	/// </summary>
	[System.Serializable]
	public class CommonAtoms {
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DollarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("$");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullDeepValText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null deep val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DollarSpaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("$ ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DollarPlusText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("$+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircularReferenceMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circular references are not allowed");
		/// <summary>
		/// MinusOne, One and Zero are the integer atoms in this set; all the others are string
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(- 1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaCollectionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Collection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecurringLoopText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<Recurring Loop>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ElementTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@element_type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectStarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectSlashText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassStarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringNotImplementedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("to String not implemented!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassSlashText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenSpaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(") ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParenText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrivateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("private ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PublicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("public ");
		/// <summary>
		/// The CachedList fields start as null and nothing in this class assigns them, so a reader
		/// must handle null until other code fills them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList8 = null;
		
		public CommonAtoms() {
		}
	}
	/// <summary>
	/// Populates an Environment in a fixed order; FileBase is the base type and supplies none of
	/// the members shown here.
	/// </summary>
	[System.Serializable]
	public class PreludeLoader: Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// The order of these calls matters, because later steps look up names in env. For example,
		/// the VariantMarker binding at the end reads TyperSymbols.VariantKeyword, which must be
		/// bound by then. Nothing earlier in this method defines TyperSymbols.Segment, so env must
		/// already bind it when this is called, since LoadPreamble looks it up first. The method
		/// returns 1 whenever it reaches the end.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			LoadPreamble(env, globals).forceAllSolutions();
			LoadDefinitions(env, globals).forceAllSolutions();
			// Each group gets env and globals together with one TyperSymbols value, and its result
			// stream is forced at once, so the groups run strictly one after another.
			ListPrimitives.m13064(TyperSymbols.PublicKeyword, env, globals).forceAllSolutions();
			NumberPrimitives.z113089(TyperSymbols.PrivateKeyword, env, globals).forceAllSolutions();
			StringPrimitives.m13110(TyperSymbols.MemberKeyword, env, globals).forceAllSolutions();
			(new VectorPrimitives(env, globals)).forceAllSolutions();
			BooleanPrimitives.m13338(TyperSymbols.ClassSymbol, env, globals).forceAllSolutions();
			CharPrimitives.z113593(TyperSymbols.TypeKeyword, env, globals).forceAllSolutions();
			PairPrimitives.m13688(TyperSymbols.AbstractClassKeyword, env, globals).forceAllSolutions();
			(new ProcedurePrimitives(env, globals)).forceAllSolutions();
			(new ControlPrimitives(env, globals)).forceAllSolutions();
			(new MacroPrimitives(env, globals)).forceAllSolutions();
			IoPrimitives.z113869(TyperSymbols.InstanceKeyword, env, globals).forceAllSolutions();
			ErrorPrimitives.m14286(TyperSymbols.BangKeyword, env, globals).forceAllSolutions();
			(new ExtensionPrimitives(env, globals)).forceAllSolutions();
			// Binds NewAbstract to a ZeroSeedFlowable built over this same env and globals.
			env.defineVariable(TyperSymbols.NewAbstract, new ZeroSeedFlowable(0, env, globals)).forceAllSolutions();
			// The VariantKeyword procedure is applied to an empty argument list here, once, so
			// VariantMarker holds the result of that call and not the procedure itself.
			env.defineVariable(TyperSymbols.VariantMarker, env.lookupVariable(TyperSymbols.VariantKeyword).apply(Compound.nil, null, globals)).forceAllSolutions();
			return 1;
		}
		
		/// <summary>
		/// The definition preamble is forced before DefinitionSeeder runs, so anything the seeder
		/// looks up from that segment is already present. The method returns Compound.nil, a result
		/// that is already complete, so forcing it in initialize adds no further work.
		/// </summary>
		public Flowable LoadDefinitions(Environment env, Globals globals) {
			LoadDefinitionPreamble(env, globals).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			(new DefinitionSeeder(env, globals)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Returns the stream from applying the Segment procedure to no arguments without forcing
		/// it; LoadDefinitions forces it.
		/// </summary>
		public Flowable LoadDefinitionPreamble(Environment env, Globals globals) {
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			return env.lookupVariable(TyperSymbols.Segment).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Like LoadDefinitionPreamble, this returns the Segment call unforced, and initialize
		/// forces it as its first step.
		/// </summary>
		public Flowable LoadPreamble(Environment env, Globals globals) {
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			return env.lookupVariable(TyperSymbols.Segment).apply(Compound.nil, null, globals);
		}
		
	}
}
namespace Typer.Closures {
	/// <summary>
	/// A closure whose behaviour is chosen by closureid. Id 0 accepts exactly one argument; id 1
	/// accepts the whole argument list as a segment. The apply method matches the arguments into a
	/// frame, adjoins that frame to the captured environment and evaluates the body for that id.
	/// </summary>
	[System.Serializable]
	public class ListWalkClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Starts from the empty PairFrame.nil and passes exp as both the matched list and the
		/// segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returns the frame itself as the match result: one binding from z115015 to a
			// SegmentAtom over all of exp with a nil tail. No shape check is made, so this method
			// never itself returns KStream.theEmptyStream. The assignment to cframe only changes
			// the local parameter.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z115015, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The body for closureid 1. It first applies z114891 with no arguments and forces it for
		/// its effects. It then applies z114895 to the value bound to z115015, which is the segment
		/// from BindSegment, cross-appended onto nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WalkRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolTable2.z114891).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z114895).apply(env.lookupVariable(SymbolTable2.z115015).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matches only a list of exactly one element. For example, (a) is non-nil with a nil cdr,
		/// so m14902 is bound to a and the one-binding frame is returned. Both () and (a b) return
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m14902, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The body for closureid 0. It calls z114975 with a two-element list: the matched argument
		/// first, then the value of m14884 from the same environment. For example, with args (x)
		/// the call receives (x v), where v is the value bound to m14884.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolTable2.z114975).apply(env.lookupVariable(SymbolTable2.m14902).crossCons(env.lookupVariable(SymbolTable2.m14884).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The continuation that flatmap calls through GenericInternalFunction. Label 0 adjoins the
		/// frame at the head of arg to the closure's own env and runs WalkRest with the Globals
		/// packed in state[0]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
			switch (label) {
			// addjoinresult is a static field, so each call overwrites a value shared by every
			// InternalFunction user. WalkRest reads it immediately here.
			case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())); 					outcome = WalkRest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break; }
			return outcome;
		}
		
		/// <summary>
		/// Selects the branch in apply: 0 for the single-argument match, 1 for the rest-argument
		/// segment. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// base(env) stores the environment that every method here uses as env; the globals
		/// parameter is not used.
		/// </summary>
		public ListWalkClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			bool tmp_2;
			switch (closureid) {
			case 0: result = MatchSingleArg(args, env, globals);
			// The comparison is by reference, so only the theEmptyStream singleton counts as a
			// failed match.
			tmp_2 = (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == true);
			if (!tmp_2) {
				outcome = ApplyToSingle(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead())), globals);
			}
			break;
			case 1: result = BindRestArgs(args, env, globals);
			tmp_2 = (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == true);
			if (!tmp_2) {
				// When the caller's exp is m14912, every solution frame in matches goes through
				// flatmap into call(0, ...), with globals passed as state[0]. Otherwise only the
				// head frame is adjoined and the walk runs directly.
				tmp_2 = (exp == SymbolTable2.m14912);
				if (!tmp_2) {
					outcome = WalkRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead())), globals);
				}
				else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface tmp_0 = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this;
					int tmp_1 = 0;
					object[] tmp_3 = new object[1];
					tmp_3[0] = globals;
					outcome = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_0, tmp_1, tmp_3));
				}
			}
			break;
			}
			// This fallback runs only when the match produced KStream.theEmptyStream; for id 0
			// that means the list did not have exactly one element. If exp is m14912, the outcome
			// is the empty stream, meaning no solutions. If exp is a SymbolAtom, that symbol is
			// returned as the outcome. Any other exp throws OutOfTheLanguageException carrying
			// exp.
			tmp_2 = (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == false);
			if (!tmp_2) {
				tmp_2 = (exp != SymbolTable2.m14912);
				if (!tmp_2) {
					outcome = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					tmp_2 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (tmp_2) {
						outcome = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return outcome;
		}
		
		/// <summary>
		/// The copy keeps closureid, so it behaves the same over the new env. Passing null for
		/// globals is harmless because the constructor ignores that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ListWalkClosure(closureid, env, null);
		}
	}
}
