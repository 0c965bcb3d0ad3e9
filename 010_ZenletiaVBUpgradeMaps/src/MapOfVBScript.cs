/*
 * Seven closure atoms share one shape; each turns a one-element argument list into a result by
 * calling another closure. apply first calls its own matchArguments, which binds m14 to the single
 * argument in a fresh frame, or returns the empty stream for any other list shape, which makes
 * apply throw. The frame is adjoined to the environment captured at construction, and z115 is
 * looked up there to get the closure that does the work. That closure is applied to a one-element
 * list cached in a static field of xxxxx, built on first use and reused afterwards. vbObject and
 * vbVariant read and write the same cached field.
 */
namespace Zenletia.VBUpgrade.Maps {

	/// <summary>
	/// Closure atom whose call ends by applying the z115 closure to a cached list holding
	/// xxxxx.z1311, with the cache kept in xxxxx.m312.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbCurrency : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment handed to the base constructor is the one apply later extends with the
		/// argument frame, so z115 is resolved against it.
		/// </summary>
		public VBScript_Global_GlobalObj_vbCurrency(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Two phases: matchArguments checks the arguments and builds a frame, then the z115
		/// closure is found in env extended by that frame. The caller's args are not passed on; the
		/// z115 closure gets only the cached list, and the exp parameter plays no part.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			// No local environment exists yet, so null is passed in.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// The empty stream is the reject signal from matchArguments and is compared by
			// reference. For args nil, or a list of two or more such as (a b), this throws, so
			// callers must pass exactly one argument.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			// The cast relies on the head of matchArguments' result being a Frame. The frame that
			// binds m14 is what separates localEnv from env.
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			// The lookup runs in localEnv, not env, so it sees the new argument frame as well as
			// everything env holds.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// Lazy cache: the first call builds the list and stores it in the static m312, and
			// later calls of any instance reuse that same list object.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312; else {
				// One-element list: z1311 followed by nil.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1311, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// Storing the list here makes this branch run only while m312 is still null.
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312 = params_;
			}
			// Whatever the z115 closure returns is passed back unchanged; exp is null because
			// there is no expression to pass along.
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// Accepts exactly one argument. Example: for (x), exp is not nil and exp.cdr is nil, so
		/// the condition holds and the result is a frame binding m14 to x. For nil, or for (x y)
		/// whose cdr is (y), it returns the empty stream. The env and globals parameters are not
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Negated form of "empty list or more than one element", so it is true only for a list
			// of length one.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The result of addBinding is kept in rez, so the returned frame holds the binding
				// even if addBinding returns a new frame rather than changing PairFrame.nil.
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				// The empty stream, not null, is the failure value that apply checks for.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path as vbCurrency; the list passed on holds xxxxx.m316 and is cached in
	/// xxxxx.z1317.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbDate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbDate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Rejects any argument list without exactly one element, then applies the z115 closure
		/// from the extended environment to the list kept in z1317.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// Thrown for nil and for lists of two or more, before any environment is built.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			// The argument frame binding m14 goes onto this instance's captured env; other
			// instances see nothing of it.
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// z1317 is a static field, so the list built here is shared by every vbDate instance.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1317 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1317; else {
				// Holds only m316; the caller's argument does not appear in it.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m316, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1317 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as above: (x) gives a frame with m14 bound to x; nil or (x y)
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp has exactly one element.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path; the list passed on holds xxxxx.z1321 and is cached in xxxxx.m322.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbString : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Match one argument, extend env, fetch z115, then apply it to the list cached in m322.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// Zero or several arguments end here with an exception.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			// z115 is looked up after adjoining, so the lookup also sees the frame built from the
			// argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// The first call stores the list in m322; after that every call passes the same
			// object.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m322 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m322; else {
				// One-element list of z1321.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1321, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m322 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// Builds the frame only for a single-element list; for example, (s) binds m14 to s.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path; the list holds xxxxx.m326 and is cached in xxxxx.z1327, the field vbVariant
	/// also uses.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbObject : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// One-argument check, environment extension, z115 lookup, then a call on the list in
		/// z1327.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// Any argument count other than one throws here.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// z1327 is shared with vbVariant: whichever class runs first builds the list, and both
			// then pass the same object, so a change to m326 or to this block affects both.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327; else {
				// Holds m326 only; vbVariant builds the same shape from the same element.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m326, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// Yields a frame binding m14 to the only element, or the empty stream for nil or a longer
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path; the list holds xxxxx.z1331 and is cached in xxxxx.m332.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbError : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Validates one argument, extends env, fetches z115 and applies it to the list cached in
		/// m332.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// A call with no arguments, or with two, fails here.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// The list is created once per process and held in the static m332 from then on.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m332 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m332; else {
				// One-element list of z1331.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1331, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m332 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// Single-element lists give a frame binding m14; everything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path; the list holds xxxxx.m336 and is cached in xxxxx.z1337.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbBoolean : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Check one argument, build localEnv, find z115, then apply it to the list cached in
		/// z1337.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// Raised when matchArguments rejects the shape of args.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// The first call fills z1337 and later calls reuse it without rebuilding.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1337 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1337; else {
				// One-element list of m336.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m336, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1337 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// For (b) the result is a frame binding m14 to b; nil and (b c) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same call path; it reads and writes the same z1327 cache and m326 element as vbObject.
	/// </summary>
	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbVariant : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public VBScript_Global_GlobalObj_vbVariant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}

		/// <summary>
		/// Its behaviour matches vbObject once the shared list exists, since both resolve z115 and
		/// pass the same list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = matchArguments(args, localEnv, globals);
			// Thrown for any argument list that is not exactly one element long.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = localEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound params_;
			// If vbObject ran first, z1327 is already set and this reuses the list it built.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327 != null) params_ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327; else {
				// Built from m326, the same element vbObject uses, so either class can fill the
				// shared cache.
				params_ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m326, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1327 = params_;
			}
			return body.apply(params_, null, globals);
		}

		/// <summary>
		/// One argument gives a frame with m14 bound to it; any other count gives the empty stream,
		/// which apply turns into an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rez = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				rez = rez.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, exp.car));
				return rez;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
