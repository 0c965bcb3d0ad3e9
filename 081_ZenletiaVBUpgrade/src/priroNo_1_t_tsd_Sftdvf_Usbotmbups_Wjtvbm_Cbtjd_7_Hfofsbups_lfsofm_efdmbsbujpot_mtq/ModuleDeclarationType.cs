/*
 * Recognizes a module-declaration form by matching a list against a fixed sequence of parts,
 * recording the matched pieces as bindings in a frame. match checks the leading literal and the
 * result clause, then flatmaps each resulting frame into MatchArguments, which hands on to
 * MatchDeclarations, MatchBody, MatchModifiers and finally MatchEnd, each consuming the front of
 * the remaining list. Each step returns a frame, a stream of frames, or the empty stream to reject
 * the input. When a sub-match yields more than one frame, the remaining steps resume per frame
 * through call, keyed by the integer label given to GenericInternalFunction or GenericPromise
 * together with a saved state array.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {	
	[System.Serializable]
			public class ModuleDeclarationType : TypeConstructor{

			/// <summary>
	  	/// Creates the type constructor and registers it under the given functor.
	  	/// </summary>
	  	/// <param name="env">the environment to store bindings</param>
	  	/// <param name="globals">the global data used in the evaluation</param>
			public static Flowable Create(SymbolAtom functor, Environment env, Globals globals){
				// Registers the new instance under functor; the constructor also binds it under
				// RModuleDeclaration, so one call produces two bindings.
				return env.defineVariable(functor, new ModuleDeclarationType(env, globals));
			}

			/// <summary>
	  	/// Apply/updates the current type constructor definitions or behavior.
	  	/// </summary>
	  	/// <param name="env">the environment to store bindings</param>
	  	/// <param name="globals">the global data used in the evaluation</param>
			public override void execbody(Environment env, Globals globals){
						// ResTo is defined only while the environment reports it is not yet
						// initialized, so calls on an initialized environment add nothing.
						if (!env.IsInitialized()) {
							env.defineMethod(KeywordSymbols.ResTo, new RuleClosure(0, env, globals));
						}
			}
			/// <summary>
	  	/// Destructs and checks the syntactic shape/form of a type constructor exp
	  	/// and calls the subphases to construct the type.
	  	/// </summary>
	  	/// <param name="exp">the type constructor expression or one of its alternatives</param>
	  	/// <param name="env">the environment to store bindings</param>
	  	/// <param name="globals">the global data used in the evaluation</param>
			public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals){
				// Bindings start from the empty frame; the first list element must be of type
				// RLiteral and is bound to Ident, otherwise matching fails with the empty stream.
				Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Compound.nil) {
					if (AMHelper.isType(KeywordSymbols.RLiteral, exp.car, env, globals)) {
						bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Ident, exp.car));
					}
					else {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				// The second element must be a ColonResult clause; each frame it produces
				// continues through label 5 into MatchArguments with the remaining elements. A
				// list with fewer than two elements yields the empty stream.
				if (exp != Compound.nil) {
					Flowable cframe = MatchResultClause(exp.car, bindings, env, globals);
					return cframe.flatmap(new GenericInternalFunction(this, 5, new object[] {
						exp.cdr,
						env,
						globals
					}));
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Consumes one RArguments element, bound to ArgsQuery, then passes the rest to
			/// MatchDeclarations with the same list as both cursor and segment start.
			/// </summary>
			public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil) {
					if (AMHelper.isType(KeywordSymbols.RArguments, exp.car, env, globals)) {
						cframe = cframe.addBinding(new Binding(KeywordSymbols.ArgsQuery, exp.car));
					}
					else {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				return MatchDeclarations(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedily consumes leading RModuleDeclaration elements; Declarations is bound to a
			/// segment starting at iseg whose end moves forward after each consumed element.
			/// Elements are checked against initFrame, while MatchBody receives cframe, the frame
			/// carrying the Declarations binding. No shorter segment is retried: the first element
			/// that is not a declaration must be the body statement.
			/// </summary>
			public Flowable MatchDeclarations(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
				// Use a sequence that can be extended.
					Flowable matchedSet = null;
					Frame initFrame = cframe;
					SegmentAtom mMSArgs = new SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Declarations, mMSArgs));
				while (exp != Compound.nil) {
					if ((matchedSet = MatchDeclaration(exp.car, initFrame, env, globals)) != KStream.theEmptyStream) {
						exp = exp.cdr;
							// Proceed only if a single match has been found
							if (matchedSet.isSingletonStream()) {
								initFrame = (Frame)matchedSet.getHead();
							}
							else {
								// With more than one frame the loop stops and resumes per frame
								// through label 4, with exp already past the matched element and
								// iseg kept as the segment start.
								Flowable arg = matchedSet;
								return arg.flatmap(new GenericInternalFunction(this, 4, new object[] {
									exp,
									iseg,
									env,
									globals
								}));
							}
					}
					else {
						// The first non-declaration ends the segment; for example with (d1 d2 s m)
						// the segment covers d1 d2 and s goes to MatchBody.
						return MatchBody(exp, cframe, env, globals);
					}
					mMSArgs.setEnd(exp);
				}
				return MatchBody(exp, cframe, env, globals);
			}

			public Flowable MatchDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals){
				if (!AMHelper.isType(KeywordSymbols.RModuleDeclaration, exp, env, globals)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// Requires exactly one RStatement element, bound to Body, then starts the modifier
			/// segment at the element after it.
			/// </summary>
			public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil) {
					if (AMHelper.isType(KeywordSymbols.RStatement, exp.car, env, globals)) {
						cframe = cframe.addBinding(new Binding(KeywordSymbols.Body, exp.car));
					}
					else {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				return MatchModifiers(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Same greedy segment scheme as MatchDeclarations, for RModifier elements bound to
			/// Modifiers; whatever follows the last modifier goes to MatchEnd, so any non-modifier
			/// left after the body rejects the input.
			/// </summary>
			public Flowable MatchModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
				// Use a sequence that can be extended.
					Flowable matchedSet = null;
					Frame initFrame = cframe;
					SegmentAtom mMSArgs = new SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, mMSArgs));
				while (exp != Compound.nil) {
					if ((matchedSet = MatchModifier(exp.car, initFrame, env, globals)) != KStream.theEmptyStream) {
						exp = exp.cdr;
							// Proceed only if a single match has been found
							if (matchedSet.isSingletonStream()) {
								initFrame = (Frame)matchedSet.getHead();
							}
							else {
								Flowable arg = matchedSet;
								return arg.flatmap(new GenericInternalFunction(this, 3, new object[] {
									exp,
									iseg,
									env,
									globals
								}));
							}
					}
					else {
						return MatchEnd(exp, cframe, env, globals);
					}
					mMSArgs.setEnd(exp);
				}
				return MatchEnd(exp, cframe, env, globals);
			}

			public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals){
				if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// Succeeds only when the list is fully consumed.
			/// </summary>
			public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp == Compound.nil) {
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Accepts only an expression whose functor is ColonResult and matches its arguments as
			/// a types list.
			/// </summary>
			public Flowable MatchResultClause(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ColonResult)) != null) {
					return MatchResultArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchResultArgs(Compound exp, Frame cframe, Environment env, Globals globals){
				return MatchTypesList(exp, exp, env, cframe, globals);
			}

			/// <summary>
			/// The types list must be zero or more RType elements followed by a final (Void) clause
			/// with no arguments. initFrame carries the TypesList segment and is what a successful
			/// void tail returns; chapter threads frames through the type checks and never gets the
			/// TypesList binding. Example: for (T1 T2 (Void)), T1 and T2 pass MatchType, the
			/// segment end moves to (Void), and there MatchVoidTail returns initFrame with
			/// TypesList covering T1 T2.
			/// </summary>
			public Flowable MatchTypesList(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals){
				// Use a sequence that can be extended.
					Flowable matchedSet = null;
					Frame initFrame = cframe;
					Flowable chapter = cframe;
					SegmentAtom mMSArgs = new SegmentAtom(iseg, exp);
					initFrame = initFrame.addBinding(new Binding(KeywordSymbols.TypesList, mMSArgs));
				while (exp != Compound.nil) {
					// The void check runs first at every position but can succeed only on the last
					// element.
					if ((matchedSet = MatchVoidTail(exp, initFrame, env, globals)) != KStream.theEmptyStream) {
						{
						// Now, the result is carried on the current stream.
								Flowable arg = matchedSet;
								// The void match is interleaved with a lazily evaluated
								// alternative, label 1, that treats the same last element as an
								// RType and continues with the list after it.
								return arg.interleave(new GenericPromise(this, 1, new object[] {
									exp,
									iseg,
									cframe,
									env,
									globals
								}));
						}
					}
					else if ((matchedSet = MatchType(exp.car, (Frame)chapter, env, globals)) != KStream.theEmptyStream) {
						exp = exp.cdr;
						// Proceed only if a single match has been found
						if (matchedSet.isSingletonStream()) {
							chapter = (Frame)matchedSet.getHead();
						}
						else {
								Flowable arg = matchedSet;
								return arg.flatmap(new GenericInternalFunction(this, 2, new object[] {
									exp,
									iseg,
									globals
								}));
						}
					}
					else {
						return KStream.theEmptyStream;
					}
					mMSArgs.setEnd(exp);
				}
				// Reaching the end of the list without a void clause yields the empty stream,
				// because MatchVoidTail rejects nil.
				return MatchVoidTail(exp, initFrame, env, globals);
			}

			public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals){
				if (!AMHelper.isType(KeywordSymbols.RType, exp, env, globals)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// Succeeds only when exactly one element remains.
			/// </summary>
			public Flowable MatchVoidTail(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchVoidClause(exp.car, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVoidClause(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VoidKey)) != null) {
					return MatchVoidArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVoidArgs(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp == Compound.nil) {
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Resumes a suspended match: arg is the frame produced by the preceding stream, and
			/// state holds the values captured when the label was created.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg){
				Flowable res = null;
				switch (label)
				{
					case 5:
					{
						{
							res = MatchArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						}
						break;
					}
					case 4:
					{
						{
							res = MatchDeclarations((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
						}
						break;
					}
					case 3:
					{
						{
							res = MatchModifiers((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
						}
						break;
					}
					case 2:
					{
						{
							// Labels 2 and 0 pass the instance field env, since their state arrays
							// carry only the list, segment start and globals.
							res = MatchTypesList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
						}
						break;
					}
					case 1:
					{
						{
							// Label 1 matches the first remaining element as a type against the
							// frame saved before the void attempt, then continues each resulting
							// frame through label 0 with the rest of the list.
							Flowable matchedSet = MatchType(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
							res = matchedSet.flatmap(new GenericInternalFunction(this, 0, new object[] {
								((Compound)state[0]).cdr,
								(Compound)state[1],
								(Globals)state[4]
							}));
						}
						break;
					}
					case 0:
					{
						{
							res = MatchTypesList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
						}
						break;
					}				}
				return res;
			}


			/// <summary>
			/// Binds this instance under RModuleDeclaration in e and records that key as its type;
			/// base receives ClassConstructorKey.
			/// </summary>
			public ModuleDeclarationType(Environment e, Globals g) : base(KeywordSymbols.ClassConstructorKey)
			 {
				 	this.env = e;
				 	this.globals = g;
				 	this.type = KeywordSymbols.RModuleDeclaration;
				  e.defineVariable(KeywordSymbols.RModuleDeclaration, this);
			}
		}	}
