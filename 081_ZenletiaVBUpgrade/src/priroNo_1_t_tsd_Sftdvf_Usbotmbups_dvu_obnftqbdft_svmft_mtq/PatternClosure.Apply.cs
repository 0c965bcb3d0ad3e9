/*
 * Implements four behaviours of a pattern closure, chosen by closureid. apply runs one of four
 * matchers on the call arguments, then does one of two things. It either evaluates a body once in
 * the environment extended by the first match, or, when the expression is the Callx operator
 * symbol, flatmaps that body over every match. Steps that resume later go through call, a switch
 * on an integer label: GenericPromise and GenericInternalFunction objects receive this closure, a
 * label naming the case of call that continues, and an object array that case reads back by
 * position. Two label chains, 25 down to 19 and 6 down to 0, interleave seven string-pattern
 * matchers or seven alternative matchers, each reaching the next only through a promise, while
 * other labels resume segment matching on the cdr of a compound or filter a frame by a test
 * stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq {
	public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Resumes the step identified by label. state is the positional array packed when the
		/// promise or internal function was built. arg is the element the step receives, read only
		/// by the cases that adjoin a frame, filter a frame or match elements. Each case casts
		/// state entries to the types its packer stored, so the layout for a label must stay in
		/// step with every place that creates that label.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			// Result for the cases that break out of the switch; a label with no case leaves it
			// null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rthis = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00011;
			object[] tmp_00012;
			bool tmp_00013;
			switch(label) {
				// Callx continuation for closureid 3: arg.getHead() yields the Frame of one match,
				// the closure environment is extended with it through the shared static
				// InternalFunction.addjoinresult, and ReturnNil2 runs there with the Globals
				// packed in state[0].
				case 26:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					rthis = this.ReturnNil2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				// Head of the string-pattern chain: the seventh matcher's stream is interleaved
				// with a promise for label 24, which runs the sixth, and so on down to label 19,
				// which returns the first matcher's stream. Entering at 25 therefore combines all
				// seven, yet this case itself never calls MatchStringPatternSix.
				case 25:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00009 = this.MatchStringPatternSeven(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00049 = this;
					// Each step of the chain names the label just below its own, which is what
					// keeps the seven matchers in order.
					int hashCounter_00049 = 24;
					// The promise gets a fresh array holding the same Sexp, Frame, Environment and
					// Globals in the same order, the layout every label from 19 to 25 reads.
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00009.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00049, hashCounter_00049, tmp_00012)));
					break;
				case 24:
					// Same shape as label 25, one step lower: the sixth matcher is interleaved
					// with a promise for label 23.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00008 = this.MatchStringPatternSix(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00048 = this;
					int hashCounter_00048 = 23;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00008.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00048, hashCounter_00048, tmp_00012)));
					break;
				case 23:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00007 = this.MatchStringPatternFive(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00047 = this;
					int hashCounter_00047 = 22;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00007.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00047, hashCounter_00047, tmp_00012)));
					break;
				case 22:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00006 = this.MatchStringPatternFour(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00046 = this;
					int hashCounter_00046 = 21;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00006.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00046, hashCounter_00046, tmp_00012)));
					break;
				case 21:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00005 = this.MatchStringPatternThree(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00045 = this;
					int hashCounter_00045 = 20;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00005.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00045, hashCounter_00045, tmp_00012)));
					break;
				case 20:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00004 = this.MatchStringPatternTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00044 = this;
					int hashCounter_00044 = 19;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00004.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00044, hashCounter_00044, tmp_00012)));
					break;
				case 19:
					// End of the string-pattern chain: no promise follows, so the first matcher's
					// stream is the last alternative interleaved.
					rthis = this.MatchStringPatternOne(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				case 18:
					// Callx continuation for closureid 2: as in label 26, the Frame from
					// arg.getHead() extends the closure environment and BuildNestedPairing runs in
					// it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					rthis = this.BuildNestedPairing(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 17:
					// Filters one candidate frame: arg is taken as a Frame and added to the
					// Environment in state[0], and BuildCrossPairing computes a test stream in
					// that environment with the Globals in state[1].
					tmp_00011 = null;
					tmp_00011 = this.BuildCrossPairing(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
					// An empty test stream rejects the frame outright.
					tmp_00013 = !(object.ReferenceEquals(tmp_00011, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00013) {
						// A single-element test stream is decided here without flatmap: it rejects
						// only when it is the Globals.FALSE object itself, otherwise arg is
						// returned. For example, one non-false value returns arg unchanged, while
						// FALSE gives the empty stream.
						tmp_00013 = tmp_00011.isSingletonStream();
						if(tmp_00013) {
							tmp_00013 = !(object.ReferenceEquals(tmp_00011, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
							if(tmp_00013) {
								// The accepted frame is returned as is, bypassing rthis.
								return arg;
							}
							rthis = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else {
							// The multi-element test stream is filtered element by element.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00043 = tmp_00011;
							PatternClosure closureExpr_00050 = this;
							// Label 16 receives each test value as arg, with the candidate frame
							// packed as state[0].
							int hashCounter_00043 = 16;
							tmp_00012 = new object[1];
							tmp_00012[0] = arg;
							// A test stream of three values, two of them non-false, yields the
							// frame twice through this flatmap, once for each non-false value.
							return closureExpr_00043.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00050, hashCounter_00043, tmp_00012));
						}
					}
					else {
						rthis = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 16:
					// Per-element step of the label 17 filter: any value other than Globals.FALSE
					// passes on the packed frame, and FALSE contributes the empty stream.
					tmp_00013 = !(object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
					if(tmp_00013) {
						rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					}
					else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 15:
					// Continues segment matching on the rest of the first Compound. The five state
					// entries are two Compounds, a Frame, an Environment and Globals, and only
					// state[0] is advanced, by taking its cdr.
					rthis = this.MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				case 14:
					// Unlike label 15, the Frame comes from arg, the element produced by an
					// earlier stream. The four-entry state holds the two Compounds, the
					// Environment and Globals, and state[0] is not advanced.
					rthis = this.MatchElementSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				case 13:
					// Callx continuation for closureid 1: EvaluateBody runs in the closure
					// environment extended by the Frame from arg.getHead().
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					rthis = this.EvaluateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 12:
					tmp_00011 = null;
					// Same filter as label 17, with BuildPairingStream producing the test stream
					// and label 11 as the per-element step.
					tmp_00011 = this.BuildPairingStream(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
					tmp_00013 = !(object.ReferenceEquals(tmp_00011, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00013) {
						tmp_00013 = tmp_00011.isSingletonStream();
						if(tmp_00013) {
							tmp_00013 = !(object.ReferenceEquals(tmp_00011, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
							if(tmp_00013) {
								return arg;
							}
							rthis = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else {
							// As in step 17, the multi-element test stream is filtered.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00042 = tmp_00011;
							PatternClosure closureExpr_00051 = this;
							// Label 11 reads the candidate frame from state[0], exactly as label
							// 16 does.
							int hashCounter_00042 = 11;
							tmp_00012 = new object[1];
							tmp_00012[0] = arg;
							return closureExpr_00042.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00051, hashCounter_00042, tmp_00012));
						}
					}
					else {
						rthis = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 11:
					// Per-element step of the label 12 filter, with the same rule as label 16.
					tmp_00013 = !(object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
					if(tmp_00013) {
						rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					}
					else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 10:
					// Advances the first Compound to its cdr and carries the other four entries
					// over unchanged, using the same five-entry layout as label 15.
					rthis = this.MatchArgumentSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				case 9:
					// Same five-entry layout as label 10, continuing with MatchArgumentTail on the
					// cdr of state[0].
					rthis = this.MatchArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				case 8:
					// Like label 14: the Frame is the incoming arg and state has four entries,
					// here passed to MatchArgumentElements.
					rthis = this.MatchArgumentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				case 7:
					// Callx continuation for closureid 0: ReturnNil runs in the closure
					// environment extended by the Frame from arg.getHead().
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					rthis = this.ReturnNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 6:
					// Head of the alternative chain, built like the string-pattern chain: labels 6
					// down to 1 each interleave one matcher with a promise for the next lower
					// label, and label 0 ends it with MatchAlternativeOne.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00002 = this.MatchAlternativeSeven(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00040 = this;
					int hashCounter_00040 = 5;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00002.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00040, hashCounter_00040, tmp_00012)));
					break;
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00001 = this.MatchAlternativeSix(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00039 = this;
					int hashCounter_00039 = 4;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00001.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00039, hashCounter_00039, tmp_00012)));
					break;
				case 4:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00000 = this.MatchAlternativeFive(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00038 = this;
					int hashCounter_00038 = 3;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00000.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00038, hashCounter_00038, tmp_00012)));
					break;
				case 3:
					// Same step as its neighbours despite the different variable name: the fourth
					// matcher is interleaved with a promise for label 2.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00041 = this.MatchAlternativeFour(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00037 = this;
					int hashCounter_00037 = 2;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) closureExpr_00041.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00037, hashCounter_00037, tmp_00012)));
					break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00003 = this.MatchAlternativeThree(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00036 = this;
					int hashCounter_00036 = 1;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00003.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00036, hashCounter_00036, tmp_00012)));
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00010 = this.MatchAlternativeTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					PatternClosure closureExpr_00035 = this;
					int hashCounter_00035 = 0;
					tmp_00012 = new object[4];
					tmp_00012[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]);
					tmp_00012[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]);
					tmp_00012[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]);
					tmp_00012[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmp_00010.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closureExpr_00035, hashCounter_00035, tmp_00012)));
					break;
				case 0:
					// Last alternative, returned without a further promise.
					rthis = this.MatchAlternativeOne(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
			}
			return rthis;
		}
		/// <summary>
		/// Selects which of the four behaviours apply runs, 0 to 3; getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom and is later read as this.env; the globals argument is
		/// not kept.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Applies the closure to args. The matcher chosen by closureid yields a stream against
		/// this.env. With a non-empty stream and any exp other than CallxOperatorSymbol, only the
		/// head is used: its Frame extends the environment and the body method runs once. With exp
		/// equal to CallxOperatorSymbol, every match is flatmapped through the continuation label
		/// of call that belongs to this closureid.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rthis = null;
			// Holds the matcher's stream; the code after the switch reads it again to handle the
			// no-match case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_00027 = null;
			bool tmp_00026;
			object[] tmp_00028;
			switch(this.closureid) {
				case 3:
					// closureid 3 pairs Match with ReturnNil2 and Callx label 26.
					tmp_00027 = this.Match(args, this.env, globals);
					
					tmp_00026 = !(object.ReferenceEquals(tmp_00027, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00026) {
						// Reference comparison: exp must be the very CallxOperatorSymbol object to
						// reach the flatmap branch.
						tmp_00026 = !(object.ReferenceEquals(exp, SymbolCatalog.CallxOperatorSymbol));
						if(tmp_00026) {
							rthis = this.ReturnNil2(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_00027.getHead())), globals);
						}
						else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00050 = tmp_00027;
							PatternClosure closureExpr_00051 = this;
							// Label 26 unpacks only the Globals from state[0], so the array has a
							// single entry.
							int hashCounter_00050 = 26;
							tmp_00028 = new object[1];
							tmp_00028[0] = globals;
							rthis = closureExpr_00050.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00051, hashCounter_00050, tmp_00028));
						}
					}
					break;
				case 2:
					// closureid 2 pairs MatchNonFalseHead with BuildNestedPairing and label 18.
					tmp_00027 = this.MatchNonFalseHead(args, this.env, globals);
					
					tmp_00026 = !(object.ReferenceEquals(tmp_00027, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00026) {
						tmp_00026 = !(object.ReferenceEquals(exp, SymbolCatalog.CallxOperatorSymbol));
						if(tmp_00026) {
							rthis = this.BuildNestedPairing(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_00027.getHead())), globals);
						}
						else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00048 = tmp_00027;
							PatternClosure closureExpr_00049 = this;
							int hashCounter_00048 = 18;
							tmp_00028 = new object[1];
							tmp_00028[0] = globals;
							rthis = closureExpr_00048.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00049, hashCounter_00048, tmp_00028));
						}
					}
					break;
				case 1:
					// closureid 1 pairs EvaluateFirstArgument with EvaluateBody and label 13.
					tmp_00027 = this.EvaluateFirstArgument(args, this.env, globals);
					
					tmp_00026 = !(object.ReferenceEquals(tmp_00027, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00026) {
						tmp_00026 = !(object.ReferenceEquals(exp, SymbolCatalog.CallxOperatorSymbol));
						if(tmp_00026) {
							rthis = this.EvaluateBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_00027.getHead())), globals);
						}
						else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00046 = tmp_00027;
							PatternClosure closureExpr_00047 = this;
							int hashCounter_00046 = 13;
							tmp_00028 = new object[1];
							tmp_00028[0] = globals;
							rthis = closureExpr_00046.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00047, hashCounter_00046, tmp_00028));
						}
					}
					break;
				case 0:
					// closureid 0 pairs MatchArguments with ReturnNil and label 7.
					tmp_00027 = this.MatchArguments(args, this.env, globals);
					
					tmp_00026 = !(object.ReferenceEquals(tmp_00027, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if(tmp_00026) {
						tmp_00026 = !(object.ReferenceEquals(exp, SymbolCatalog.CallxOperatorSymbol));
						if(tmp_00026) {
							rthis = this.ReturnNil(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_00027.getHead())), globals);
						}
						else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureExpr_00044 = tmp_00027;
							PatternClosure closureExpr_00045 = this;
							int hashCounter_00044 = 7;
							tmp_00028 = new object[1];
							tmp_00028[0] = globals;
							rthis = closureExpr_00044.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureExpr_00045, hashCounter_00044, tmp_00028));
						}
					}
					break;
			}
			
			// No-match handling shared by the four closureids. The empty stream is detected by
			// reference to theEmptyStream, and rthis is still null here because both assigning
			// branches above require a non-empty stream.
			tmp_00026 = object.ReferenceEquals(tmp_00027, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(tmp_00026) {
				// Under Callx a failed match simply produces no results.
				tmp_00026 = object.ReferenceEquals(exp, SymbolCatalog.CallxOperatorSymbol);
				if(tmp_00026) {
					rthis = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					// Otherwise a symbol expression is returned as its own value: closureid 1 with
					// args for which EvaluateFirstArgument yields the empty stream, and exp a
					// SymbolAtom, returns exp unchanged.
					tmp_00026 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if(tmp_00026) {
						rthis = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp);
					}
					else {
						// Any exp that is neither the Callx symbol nor a SymbolAtom raises
						// OutOfTheLanguageException carrying exp when nothing matched.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return rthis;
		}
		
		/// <summary>
		/// Builds a fresh closure with the same closureid over env, so the copy keeps its behaviour
		/// but matches and evaluates in the new environment; null is passed for globals, which the
		/// constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new PatternClosure(this.closureid, env, null);
		}
	}
}
