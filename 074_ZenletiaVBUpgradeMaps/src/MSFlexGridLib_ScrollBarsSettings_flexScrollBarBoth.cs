/*
 * Defines five Kablok closure atoms. When applied, each one takes exactly one argument, binds it
 * under the name xxxx.m306, and evaluates a fixed call in the closure's environment extended by
 * that binding. Every apply follows the same path. Its helper turns the argument list into a
 * one-binding frame or the empty stream, apply throws on the empty stream, and otherwise adjoins
 * the frame to env before looking up functions there and applying them. The constant argument
 * lists passed to those functions are built on first use into fields reached through xxxxx, and
 * later calls reuse them. The first class nests calls to three looked-up functions; the other four
 * each apply the function under xxxx.m344 and differ only in the cached one-element list they
 * pass.
 */
namespace Zenletia.VBUpgrade.Maps {
    
    #region Start MSFlexGridLib_ScrollBarsSettings Kablok proyect

    #region MSFlexGridLib.ScrollBarsSettings
    
    /// <summary>
    /// Closure that gathers three results into one list and passes it to the function under
    /// RD__unnamed_variable_at_1333. Its argument check lives in atom1331.
    /// </summary>
    [System.Serializable()]
	public class MSFlexGridLib_ScrollBarsSettings : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The env given here is the scope that apply extends with the argument frame, so names not
		/// bound by the argument resolve against it.
		/// </summary>
		public MSFlexGridLib_ScrollBarsSettings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env) {
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frame = null;
			// With a one-element args list the helper returns a frame binding that element; with
			// any other length it returns the empty stream. frame is still null at this point.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = atom1331(args, frame, globals);
			
			// Arguments such as () or (a b) reach this branch, so a wrong argument count ends the
			// call with a plain System.Exception instead of a value.
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			
			// The helper's frame comes back as a Flowable, so it is read out with getHead and cast
			// to Frame. Adjoining it to env gives the scope used by every lookup below.
			frame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arglist.getHead());
			
			// Innermost calls first: m334 is applied to (RD_141 RD_1335); m334 is applied to m44
			// crossConsed onto the result of RD_1337 applied to (m46); m334 is applied to m48
			// crossConsed onto the result of RD_1339 applied to (RD_1335). The three results are
			// chained by crossCons ending in Compound.nil, giving a three-element list for the
			// function under RD__unnamed_variable_at_1333. Each constant list is stored in m336,
			// m338 or m340 on the first call; later calls see a non-null field and reuse it. Every
			// apply gets null as its expression and the same globals.
			return
			frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.RD__unnamed_variable_at_1333)

				.apply(
				frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m334)
				.apply(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m336 != null ?
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m336 :
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_141,
				new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1335,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null,
				globals).crossCons(

				frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m334)

				.apply(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m44

				.crossCons(frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.RD__unnamed_variable_at_1337)
				.apply(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m338 != null ?
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m338 :
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m46,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).crossCons(

				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null,
				globals).crossCons(

				frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m334)

				.apply(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m48

				.crossCons(frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.RD__unnamed_variable_at_1339)
				.apply(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m340 != null ?
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m340 :
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m340 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1335,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).crossCons(

				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null,
				globals).crossCons(

				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null,
				globals)
				;
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable atom1331(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			
			
			



			// Builds the argument frame for atom1331's caller. Only a list of exactly one element
			// passes, and its car is bound under xxxx.m306 on top of the empty PairFrame. For (x)
			// the result is a frame with that one binding; for () or (x y) it is
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first test rules out zero arguments and the second rules out more than one; both
			// must hold to bind.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				
					// The cast to Flowable fails at run time if the single argument is not a
					// Flowable.
					newframe =
					
					newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m306,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame is returned in Flowable form; apply recovers it with getHead and a
				// cast to Frame.
				return newframe;
				
				
			} else {
				// apply compares against theEmptyStream by reference, so this exact instance must
				// be returned to signal a bad argument count.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	#endregion

	#region MSFlexGridLib.ScrollBarsSettings

	/// <summary>
	/// Represents A set of values that determines the type of scroll bars that are
	/// e.g. No scroll bars.
	/// </summary>
	[System.Serializable()]
	public class MSFlexGridLib_ScrollBarsSettings_flexScrollBarNone : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Keeps env for apply, which adjoins the single argument's frame to it before looking
		/// anything up.
		/// </summary>
		public MSFlexGridLib_ScrollBarsSettings_flexScrollBarNone(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
                        : base(env) {
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frame = null;
			// Same one-argument check as the other classes, done here by m342.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = m342(args, frame, globals);
			
			// Any argument count other than one throws here rather than returning a value.
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			
			// Lookups after this point see the m306 binding on top of env.
			frame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arglist.getHead());
			
           // Applies the function under xxxx.m344 to the list (RD__unnamed_variable_at_1345),
           // which is stored in m346 on the first call and reused afterwards. The Horizontal,
           // Vertical and Both classes make the same call with their own cached lists, so that
           // list is the only thing that tells these four closures apart.
           return
           frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m344)
           .apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m346 != null ?
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m346 :
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m346 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1345,
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
           null,
           globals);
		}

		/// <summary>
		/// Same shape as the other helpers: exactly one argument is bound under m306 on the empty
		/// PairFrame, and anything else yields the empty stream that apply rejects. For (x) the
		/// frame holds only x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m342(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			
			
			



			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Non-empty and without a tail means exactly one element.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				
					newframe =
					
					newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m306,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
				
				
			} else {
				// Returning the shared empty stream is what makes apply throw.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	#endregion

	#region MSFlexGridLib.ScrollBarsSettings

	/// <summary>
	/// Represents A set of values that determines the type of scroll bars that are
	/// e.g. Horizontal scroll bar only.
	/// </summary>
	[System.Serializable()]
	public class MSFlexGridLib_ScrollBarsSettings_flexScrollBarHorizontal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Keeps env so that apply can extend it with the argument frame.
		/// </summary>
		public MSFlexGridLib_ScrollBarsSettings_flexScrollBarHorizontal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
                        : base(env) {
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frame = null;
			// m348 applies the same exactly-one-argument rule as the other helpers.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = m348(args, frame, globals);
			
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Zero or several arguments end the call with this exception.
				throw new System.Exception("Map out the language");
			}
			
			// Adjoining puts the argument binding in front of env for the lookup that follows.
			frame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arglist.getHead());
			
           // Same call as the other three single-list classes, but here the cache field is
           // RD__unnamed_variable_at_1351 and the element is m350, the reverse of the naming in
           // the class above. The field is tested for null and filled once, so later calls pass
           // the same Compound.
           return
           frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m344)
           .apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1351 != null ?
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1351 :
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1351 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m350,
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
           null,
           globals);
		}

		/// <summary>
		/// Binds a single argument under m306 or returns the empty stream. For example, (x) gives a
		/// one-binding frame and (x y) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m348(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			
			
			



			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both tests must pass for the binding to be made; either failing goes to the
			// empty-stream branch.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				
					newframe =
					
					newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m306,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
				
				
			} else {
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	#endregion

	#region MSFlexGridLib.ScrollBarsSettings

	/// <summary>
	/// Represents A set of values that determines the type of scroll bars that are
	/// e.g. Vertical scroll bar only.
	/// </summary>
	[System.Serializable()]
	public class MSFlexGridLib_ScrollBarsSettings_flexScrollBarVertical : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Keeps env as the outer scope that apply extends with the argument frame.
		/// </summary>
		public MSFlexGridLib_ScrollBarsSettings_flexScrollBarVertical(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
                        : base(env) {
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frame = null;
			// atom1353 gives a one-binding frame for a single argument and the empty stream
			// otherwise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = atom1353(args, frame, globals);
			
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Reached on () or on two or more arguments.
				throw new System.Exception("Map out the language");
			}
			
			// The frame is cast back from the Flowable that the helper returned, then placed in
			// front of env.
			frame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arglist.getHead());
			
           // Applies the m344 function to (RD__unnamed_variable_at_1355), cached in m356 after the
           // first call so later calls pass the same list.
           return
           frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m344)
           .apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m356 != null ?
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m356 :
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1355,
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
           null,
           globals);
		}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable atom1353(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			
			
			



			// Same one-argument frame construction as the other helpers: the car is bound under
			// m306, and any other length returns the empty stream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first test rejects an empty list; the second rejects any list with more than one
			// element.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				
					newframe =
					
					newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m306,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
				
				
			} else {
				// apply detects this sentinel by identity and throws.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	#endregion

	#region MSFlexGridLib.ScrollBarsSettings

	/// <summary>
	/// Represents A set of values that determines the type of scroll bars that are
	/// e.g. Both horizontal and vertical scroll bars.
	/// </summary>
	[System.Serializable()]
	public class MSFlexGridLib_ScrollBarsSettings_flexScrollBarBoth : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Keeps env for apply, which adjoins the argument frame to it.
		/// </summary>
		public MSFlexGridLib_ScrollBarsSettings_flexScrollBarBoth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
                        : base(env) {
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frame = null;
			// m358 is this class's copy of the one-argument check.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = m358(args, frame, globals);
			
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Any call without exactly one argument stops here with a plain exception.
				throw new System.Exception("Map out the language");
			}
			
			// The m306 binding is placed in front of env so that the lookup below can see it.
			frame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arglist.getHead());
			
           // Applies the m344 function to (m360), kept in RD__unnamed_variable_at_1361 after the
           // first call; this list is what distinguishes this closure from the other three that
           // call m344.
           return
           frame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m344)
           .apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1361 != null ?
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1361 :
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.RD__unnamed_variable_at_1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
           Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxxx.m360,
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
           null,
           globals);
		}

		/// <summary>
		/// Binds the single argument under m306 on the empty PairFrame, or returns the empty stream
		/// when the list does not have exactly one element; (x) yields a frame with just x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m358(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			
			
			



			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both conditions together mean exactly one argument.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				
					newframe =
					
					newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel.xxxx.m306,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
				
				
			} else {
				// This sentinel makes apply throw instead of adjoining a frame.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	#endregion

	#endregion End MSFlexGridLib_ScrollBarsSettings Kablok proyect
}
