/*
 * Translates one matched expression into generated statements by matching nested list patterns and
 * then emitting code. The Match* methods walk an input expression one level at a time, checking
 * for particular functor heads and list lengths. As they go they add bindings (Variable, Y,
 * Statement) to a Frame, and they return either that frame as a one-solution stream or the empty
 * stream when the match fails. Evaluate then reads the bound values from the environment. It
 * defines helper variables, registers a Fill call on a newly named adapter, and returns the
 * registration of that adapter's declaration, built from the command's CommandText and Connection.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	public partial class ADODB_Command_Execute:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the output in a fixed order, because each step reads variables that the step
		/// before it defines. RsArrow and CmdArrow must exist before the Fill call and the
		/// declaration reference them, and AdapName must exist before either statement is built.
		/// Every intermediate stream is passed to forceAllSolutions so that its definitions and
		/// statement registrations take effect immediately rather than lazily. Only the final
		/// registration is returned unforced, so the caller drives it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReservedSymbols.RsArrow, env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.Variable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReservedSymbols.CmdArrow, env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReservedSymbols.AdapName, env.lookupVariable(ReservedSymbols.GenerateNewName).apply((((object)AdoMappings.z12729 != null)?AdoMappings.z12729:AdoMappings.z12729=new Compound(AdoMappings.AdapterKey, (Compound)Compound.nil))  , null, globals)))).forceAllSolutions();
			// Registers a pre-statement through StatementsControl: a call of the form
			// AdapName.FillCall(RsArrow). In nested terms this is Funcall(Dot(Id AdapName, Id
			// FillCall), RsArrow). It is forced here so it is added before the declaration built
			// on the return line is added. Where each one lands in the output is up to
			// StatementsControl.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.AdapName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply((((object)AdoMappings.m2730 != null)?AdoMappings.m2730:AdoMappings.m2730=new Compound(AdoMappings.FillCall, (Compound)Compound.nil))  , null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ReservedSymbols.RsArrow).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(108,107,this,env,globals)).forceAllSolutions();
			// Returns the registration of a declaration statement. The shape is Def(AdapName,
			// Constructor(SqlDataAdapterTypeName), New(Constructor(SqlDataAdapterTypeName),
			// Param(CmdArrow.CommandTextMemberName, CmdArrow.ConnectionMemberName))). The cached
			// field z12735 is read twice: the first read may create it, and the second always
			// finds it set.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(env.lookupVariable(ReservedSymbols.DefKeyword).apply(env.lookupVariable(ReservedSymbols.AdapName).crossCons(env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply((((object)AdoMappings.z12735 != null)?AdoMappings.z12735:AdoMappings.z12735=new Compound(AdoMappings.SqlDataAdapterTypeName, (Compound)Compound.nil))  , null, globals).crossCons(env.lookupVariable(ReservedSymbols.NewKeyword).apply(env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply((((object)AdoMappings.z12735 != null)?AdoMappings.z12735:AdoMappings.z12735=new Compound(AdoMappings.SqlDataAdapterTypeName, (Compound)Compound.nil))  , null, globals).crossCons(env.lookupVariable(ReservedSymbols.ParamKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.CmdArrow).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply((((object)AdoMappings.m2558 != null)?AdoMappings.m2558:AdoMappings.m2558=new Compound(AdoMappings.CommandTextMemberName, (Compound)Compound.nil))  , null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.CmdArrow).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply((((object)AdoMappings.z12529 != null)?AdoMappings.z12529:AdoMappings.z12529=new Compound(AdoMappings.ConnectionMemberName, (Compound)Compound.nil))  , null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Combines the initial-form match with a deferred alternative. GenericPromise stores slot
		/// 10 together with the same expression, frame, env and globals. The interleave merges the
		/// two result streams, so the promise's solutions are produced only when the stream is
		/// consumed past the first source.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromise (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Captures cframe in a local so that the promise's argument array holds the frame as
			// it was on entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame self_cframe = cframe;
			return this.MatchInitialForm(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{
					exp, self_cframe, env, globals}));
		}
		
		/// <summary>
		/// Entry point for the body pattern; it passes straight to MatchBodyForm with the same
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchBodyForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Entry point for the tail pattern; it passes straight to MatchTailHeader.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTailHeader(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// First step of the body pattern. The expression must be headed by EPair; its argument
		/// list then goes to MatchRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the head did not match, which
			// yields the empty stream. Otherwise exp is replaced by the checked compound, whose
			// cdr holds the arguments.
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.EPair))) != null)
			{
				return this.MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a non-empty list. Its first element must satisfy MatchHead, and each frame that
		/// produces is continued over the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Continuation slot 8 receives the rest of the list plus env and globals, and it
				// is applied by flatmap to every frame MatchHead yields. An empty list fails
				// before any matching is tried.
				return this.MatchHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a one-element list and matches that element with MatchFirstElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The test is true exactly when the list has one element. For example, (a) passes
			// because it is non-empty and its cdr is nil. Both () and (a b) fall through to the
			// empty stream.
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return this.MatchFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element must be headed by AmpSet; its arguments go to MatchPairAfterBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.AmpSet))) != null)
			{
				return this.MatchPairAfterBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to Variable, and the second must
		/// match MatchThirdElement. For (v e), Variable becomes v and e is checked. For (v) or (v e
		/// f), the second test fails and the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairAfterBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the frame used from here on. Later steps, including
				// Evaluate's use of Variable, see v only through this reassigned cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Variable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Same one-element test as in MatchSingle, applied to what is left after the first
			// argument was consumed.
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return this.MatchThirdElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The third element must be headed by AmpDotWith; its arguments go to MatchEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.AmpDotWith))) != null)
			{
				return this.MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a one-element argument list whose element equals, by equalp, the first
		/// value already bound to Y. The frame is returned unchanged. Y therefore has to be bound
		/// earlier in the same frame, for example by BindHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The three failure cases are ordered so that each cdr and car access happens only
			// after the list is known to be non-empty. The Y lookup runs only once exactly one
			// element is confirmed.
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The head must be headed by AmpDot; its arguments go to MatchAfterHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.AmpDot))) != null)
			{
				return this.MatchAfterHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a non-empty argument list. The first element goes to MatchSecondElement, and
		/// each resulting frame is continued over the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Continuation slot 7 receives the remaining arguments with env and globals. An
				// empty argument list returns the empty stream without consulting it.
				return this.MatchSecondElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one element and binds Y to it, returning the extended frame as the
		/// single solution. MatchEmptyTail later compares against this Y value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The new binding exists only in the returned frame, so Y is visible only to
				// whatever continues from this result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element must be headed by AmpWithJoker; its arguments go to MatchEndMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.AmpWithJoker))) != null)
			{
				return this.MatchEndMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument but neither inspects nor binds it. Any single value
		/// matches, and the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First step of the tail pattern. The expression must be headed by EPair; its arguments go
		/// to MatchNamedPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailHeader (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.EPair))) != null)
			{
				return this.MatchNamedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to Statement, and the second must
		/// match MatchLastElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Statement is bound here, before the nested match runs, because MatchLengthTwo
				// compares against it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Statement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first argument is taken, exactly one element must remain. For example, (s
			// x) passes, while (s) and (s x y) fail.
			if (!((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return this.MatchLastElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The last element must be headed by AmpAssign; its arguments go to MatchLengthTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.AmpAssign))) != null)
			{
				return this.MatchLengthTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to Variable, and the second must be
		/// equalp to the Statement value bound in MatchNamedPair. Tracing (s AmpAssign(v s)):
		/// Statement is s, Variable becomes v, and s equals s, so the frame is returned. With
		/// AmpAssign(v t), the same input fails because t does not equal s.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLengthTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length() is checked before any car or cdr is taken, so lists of other lengths,
			// including empty ones, fail cleanly.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Variable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				// firstValue takes the first value of the Statement binding, so only that value
				// takes part in the comparison.
				if (!(cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Initial form used by EvaluateWithPromise. The expression must be headed by EPair, and
		/// its arguments are handed to MatchBoundVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitialForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.EPair))) != null)
			{
				return this.MatchBoundVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
