/*
 * Matches one input expression against a fixed series of tree patterns and builds a replacement
 * expression from the parts it captures, by calling functions looked up in the environment. apply
 * binds the argument under ExpressionSymbol, and EvaluateClauses runs each clause's matcher on a
 * fresh empty frame, keeps only the first frame of the first non-empty result, adjoins it to the
 * environment and runs that clause's builder. Each matcher is a chain of small methods that check
 * a functor through WfeHelper, check operand counts and bind sub-terms. Nested steps continue
 * through flatmap or interleave with numbered callbacks, which call and ifmethod route back into
 * this class. The builders define derived names such as GridColumnName and pick an output from
 * IsDesignMode or the matched value, falling back to a LogWasNotUpgradedSymbol call or
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// A ClosureAtom whose apply runs the clause cascade below. Every matcher returns either a frame
  /// of bindings or the single KStream.theEmptyStream object, and callers compare against that
  /// object by reference (through object casts) to decide whether a clause matched. No field is
  /// declared here, and the instance is not written after construction, so the methods share state
  /// only through the environments and frames they pass along.
  /// </summary>
  [System.Serializable]
  public class SSDataWidgets_B_Column_Locked:ClosureAtom
  {
    /// <summary>
    /// The environment goes to the ClosureAtom base; apply later reads it through the inherited env
    /// member as the scope the argument pattern is matched in.
    /// </summary>
    public SSDataWidgets_B_Column_Locked(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):
      base(env)
    {
      
    }
    /// <summary>
    /// Entry point for the closure. args is matched by MUtils.mmpat against the pattern named by
    /// ExpressionSymbol inside the closure's environment, and the environment this gives is the
    /// only input EvaluateClauses needs. The exp parameter is not consulted. Whatever
    /// EvaluateClauses returns, a built expression, a log call result or Compound.nil, is returned
    /// unchanged.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment initEnv = null;
      initEnv =
        Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,
        args,env);
      return EvaluateClauses(initEnv,globals);
    }
    /// <summary>
    /// Tries five clauses in fixed order and returns the result of the first whose matcher yields a
    /// frame; Compound.nil comes back when none does. Each clause starts from PairFrame.nil, and
    /// env is only extended with adjoin after a match, so a failed clause leaves no bindings for
    /// the next one. Only getHead of each solution stream is used, so further frames are dropped.
    /// Order matters: clauses one and three both accept DotAtomSymbol nodes with two operands, and
    /// clauses two and four both accept CompoundAssignSymbol nodes with two operands, so the longer
    /// pattern must stay first.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame;
      // ExpressionSymbol holds a stream after apply's pattern match; getHead takes its first
      // element as the single term all five clauses inspect.
      expression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
      // Every matcher extends this frame with addBinding and returns the extended frame, so
      // starting each clause from PairFrame.nil keeps one clause's captures out of another's.
      emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Clause one accepts, written as functor[operands], DotAtomSymbol[ CallSymbol[
      // DotAtomSymbol[ DotAtomSymbol[ DotAtomSymbol[this, component], IdentifierSymbol[ColumnsKey]
      // ], IdentifierSymbol[ItemKey] ], ParamListSymbol[index] ], locked ]. On a match the frame
      // holds This, Component, Index, Locked and Expression.
      newFrame = EvaluateSourceExpression(expression,emptyFrame,env,globals);
      if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The first frame of the stream is cast to Frame and adjoined on top of env, so
        // lookupVariable in the builder finds the captured variables before anything outside.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
        // ApplyDefinedBindings defines the derived names on this extended env and selects its
        // result through IsDesignMode; see labels 92 and 91 in ifmethod.
        return ApplyDefinedBindings(env,globals);
      }
      else
      {
        // Clause two accepts CompoundAssignSymbol[ target, value ] where target has exactly clause
        // one's shape and value is the last operand; Value is bound as well, and
        // DefineLocalBindings turns it into LockedValue before building an assignment.
        newFrame = EvaluateWithAlternatives(expression,emptyFrame,env,globals);
        if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
          // The builder receives the env with This, Component, Index, Locked, Value and Expression
          // visible.
          return DefineLocalBindings(env,globals);
        }
        else
        {
          // Clause three accepts any DotAtomSymbol node with exactly two operands and binds them
          // to X and Y. Since clause one also starts with a two-operand DotAtomSymbol node, only
          // such nodes whose first operand fails clause one's deeper CallSymbol checks reach this
          // clause.
          newFrame = BindTwoFromCdr(expression,emptyFrame,env,globals);
          if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
            // The result is DotSymbol applied to two arguments: ResArrowSymbol applied to X, and
            // IdSymbol applied to the one-element list in MappingEntry039. That list is built with
            // ?? on first use from CellActivationKey and Compound.nil and stored back, so every
            // later read in this class sees the same Compound object.
            return
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                  ,null, globals
                ).crossCons
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                  (
                    (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                  ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
                ,null, globals
              )
            );
          }
          else
          {
            // Clause four accepts CompoundAssignSymbol[ DotAtomSymbol[x, y], z ], binding X, Y and
            // Z. Clause two runs first, so this clause only sees assignments whose target failed
            // the longer clause-one shape; EvaluateAlternateClauses then chooses the assigned
            // value from Z.
            newFrame = ApplyFunctorArguments(expression,emptyFrame,env,globals);
            if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
              // The env passed on holds X, Y and Z, which EvaluateAlternateClauses reads for both
              // the test and the assignment target.
              return EvaluateAlternateClauses(env,globals);
            }
            else
            {
              // Clause five calls PassThroughFrame, which returns its frame argument without
              // looking at the expression, so it acts as the catch-all for every term the first
              // four clauses rejected.
              newFrame = PassThroughFrame(expression,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
              if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
                // The fallback result is LogWasNotUpgradedSymbol applied to the list (LockedKey,
                // Expression); the same call is built by ifmethod labels 93 and 91 when
                // IsDesignMode selects that branch.
                return
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply
                  (
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.LockedKey).crossCons
                    (
                      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    )
                    ,null, globals
                  )
                );
              }
              else
              {
                // Reached only when PassThroughFrame's result is the empty-stream object itself;
                // the caller then receives Compound.nil rather than an exception, unlike the two
                // throw sites further down.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Catch-all matcher: expr, env and globals are ignored and cframe is returned as the solution.
    /// The result equals KStream.theEmptyStream only if the caller passes that very object as the
    /// frame, which makes clause five match otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe;
    }
    /// <summary>
    /// Builds the output of clause four: AssignSymbol applied to a target and a value, where the
    /// target is always DotSymbol applied to ResArrowSymbol of X and IdSymbol of the
    /// CellActivationKey list. Only the value depends on Z. Worked cases: Z equalp to Globals.TRUE
    /// or MinusOneValue assigns IdSymbol of the ActivateOnlyName list; Globals.FALSE or ZeroValue
    /// assigns IdSymbol of the AllowEditActivationName list; any other term assigns ResArrowSymbol
    /// applied to Z itself. Tests run in that order and the first match wins.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame;
      // ZSymbol was bound by BindSingleArgument to a term; getHead yields the term itself for the
      // equalp tests that follow.
      expression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ZSymbol).getHead();
      // As in EvaluateClauses, each case starts from PairFrame.nil; the tests in the first two
      // cases add no bindings, so after adjoin only the fallback case contributes a new variable.
      emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // First case: RejectNonTrue tests for Globals.TRUE now and the label-12 promise tests for
      // MinusOneValue when interleave asks for it; either match makes the stream non-empty.
      newFrame = InterleaveConsequent(expression,emptyFrame,env,globals);
      if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The frame from the first case carries no new binding, so adjoining it leaves X and Z
        // visible exactly as before.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
        // AssignSymbol receives (target, IdSymbol of the ActivateOnlyName list cached in
        // MappingEntry036); the inner DotSymbol target reuses the MappingEntry039 list built in
        // EvaluateClauses.
        return
        (
          env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply
          (
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                ,null, globals
              ).crossCons
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                (
                  (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
              )
              ,null, globals
            ).crossCons
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
              (
                (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry036 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry036 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ActivateOnlyName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
              ).crossCons
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            )
            ,null, globals
          )
        );
      }
      else
      {
        // Second case: RejectFalse tests for Globals.FALSE now and the label-13 promise tests for
        // ZeroValue later; it runs only when neither TRUE nor MinusOneValue matched, so a term
        // equal to both a first-case and a second-case constant takes the first case.
        newFrame = InterleaveAlternative(expression,emptyFrame,env,globals);
        if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          // As in the first case, the adjoined frame has no new variables; the builder below reads
          // X from the clause-four frame.
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
          // The assigned value is IdSymbol of the AllowEditActivationName list cached in
          // MappingEntry038, the same list ComputeSelectedBranch returns when Value is TRUE.
          return
          (
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                  ,null, globals
                ).crossCons
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                  (
                    (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                  ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
                ,null, globals
              ).crossCons
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                (
                  (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry038 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry038 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AllowEditActivationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                ).crossCons
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
              )
              ,null, globals
            )
          );
        }
        else
        {
          // Fallback case: AddElseBinding binds OtherSymbol to the term and returns the extended
          // frame without testing, so every Z not caught by the four constants lands here.
          newFrame = AddElseBinding(expression,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
          if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // The frame adds OtherSymbol, but the builder below reads only X and Z.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
            // The assigned value is ResArrowSymbol applied to Z, so the input right-hand side is
            // carried over instead of being replaced by a fixed name.
            return
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ,null, globals
                  ).crossCons
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                    (
                      (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                    ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                  )
                  ,null, globals
                ).crossCons
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ,null, globals
                  ).crossCons
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
                ,null, globals
              )
            );
          }
          else
          {
            // Reached only if AddElseBinding's frame is the empty-stream object; the failure is
            // signalled as OutOfTheLanguageException carrying MatchCaseKey cast to Flowable, not
            // as a Compound.nil result.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MatchCaseKey));
          }
        }
      }
    }
    /// <summary>
    /// Unconditional matcher: binds OtherSymbol to expr on top of cframe and returns the result,
    /// which serves as the default branch of EvaluateAlternateClauses. Starting from PairFrame.nil
    /// the frame holds just that one binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddElseBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe =
        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.OtherSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr)));
      return cframe;
    }
    /// <summary>
    /// Combines two tests on one term for the second case of EvaluateAlternateClauses. RejectFalse
    /// runs at once; the ZeroValue test is wrapped in a GenericPromise with label 13 and runs only
    /// when interleave forces it. Both tests see the caller's frame. Example: a term equalp to
    /// ZeroValue fails RejectFalse, giving the empty stream, and the promise then supplies cframe,
    /// so the combined stream is non-empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The frame is captured before the first test so the promise's state holds the caller's
      // frame, independent of what RejectFalse returned.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      solutions = RejectFalse(exp,cframe,env,globals);
      return
        (
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          solutions
        ).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(
                  this,
                  13,
                  new object[]
                  {
                      exp,
                      savedFrame,
                      env,
                      globals
                  })));
    }
    /// <summary>
    /// Deferred half of InterleaveAlternative: returns cframe unchanged when exp is equalp to
    /// ZeroValue and the empty stream for any other term. Reached only through label 13 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfEqualNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ZeroValue))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Succeeds with cframe unchanged only when exp is equalp to Globals.FALSE; no binding is
    /// added, so a match only selects the branch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Counterpart of InterleaveAlternative for the first case: Globals.TRUE is tested now by
    /// RejectNonTrue and MinusOneValue is tested lazily through the label-12 promise, both against
    /// the caller's frame. Example: Z equal to Globals.TRUE gives cframe from the first stream, and
    /// the promised test does not have to match for the result to be non-empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveConsequent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Held for the promise so the MinusOneValue test sees the caller's frame.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      // RejectNonTrue's result is the left stream of the interleave; an empty stream here leaves
      // only the promised test to supply a frame.
      solutions = RejectNonTrue(exp,cframe,env,globals);
      return
        (
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          solutions
        ).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(
                  this,
                  12,
                  new object[]
                  {
                      exp,
                      savedFrame,
                      env,
                      globals
                  })));
    }
    /// <summary>
    /// Deferred half of InterleaveConsequent: passes cframe through only when exp is equalp to
    /// MinusOneValue. It is called through label 12, with the frame taken from the promise state
    /// rather than from a stream element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectMismatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MinusOneValue))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Returns cframe unchanged when exp is equalp to Globals.TRUE and the empty stream for every
    /// other term, Globals.FALSE included.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectNonTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// First step of clause four: asks WfeHelper to check exp against CompoundAssignSymbol and, on
    /// a non-null result, matches the operand list found in that result's cdr. A null result fails
    /// the clause with the empty stream; nothing is bound at this level.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol))!= null)
      {
        // The non-null result is cast through object to Compound; its cdr is the operand list
        // EvaluateArgumentList walks.
        return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the first operand with UnwrapFunctorArguments, then for every frame that yields
    /// continues with label 11 on the rest, so the bindings from the target flow into the match of
    /// the value. An empty operand list returns the empty stream at once, so CompoundAssignSymbol
    /// with no operands never matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapFunctorArguments(exp.car,cframe,env,globals);
        // flatmap hands each frame to a GenericInternalFunction carrying {exp.cdr, env, globals};
        // call's label 11 uses the frame as arg and these three values as state.
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,11
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        // With no operands there is no target to bind X and Y from, so the clause fails here
        // rather than in a later step.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining operand and binds it to ZSymbol on the frame passed in.
    /// Example: remaining operands (v) extend the frame with Z = v; () or (v w) return the empty
    /// stream and clause four fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ZSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks the assignment target against DotAtomSymbol and passes its operand list to
    /// BindTwoArguments. Unlike clause two, no deeper shape is required of the two operands.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires Length() of exactly 2, then binds the first term to XSymbol and the second to
    /// YSymbol on top of cframe. Example: operands (a b) give X = a and Y = b; (a) or (a b c) give
    /// the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        // exp moves to its cdr so the next car is the second operand.
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.YSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause three's matcher: a DotAtomSymbol check on the whole term, then the two-operand
    /// binding in BindTwoArgumentPairs. It has the same structure as UnwrapFunctorArguments but is
    /// applied to the top-level term rather than an assignment target.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFromCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return BindTwoArgumentPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same rule as BindTwoArguments: exactly two operands, bound in order to XSymbol and YSymbol;
    /// any other count returns the empty stream so EvaluateClauses moves on to clause four.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.YSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builder for clause two. It defines four variables in env, forcing each with
    /// forceAllSolutions right after defining it: ComponentRef from DotAtomSymbol applied to This
    /// and Component; FinalComponentName from AstToStringSymbol of ResArrowSymbol of Component;
    /// GridColumnName from StringAppendSymbol of FinalComponentName, UltraGridColumnKey and
    /// NumberToStringSymbol of Index, in that order; and LockedValue from ComputeSelectedBranch.
    /// GridColumnName reads FinalComponentName, so those definitions must keep this order.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLocalBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply
      (
        env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons
        (env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        ,null, globals
      )))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LockedValueSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      ComputeSelectedBranch(env,globals)))).forceAllSolutions();
      // IsDesignMode is flatmapped with an ifinternalfunction holding labels 94 and 93 and this
      // env; each label is a case of ifmethod, which builds the assignment of LockedValue or the
      // log call. GridColumnName and LockedValue must be defined before this point because label
      // 94 reads them.
      return
      (
            (
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol)
            ).flatmap
            (
              new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
              94
              ,93
              ,this
              ,env
              ,globals
              ))
      );
    }
    /// <summary>
    /// Computes the value stored as LockedValue. ResArrowSymbol is applied to Value and the first
    /// element of the result is compared: Globals.TRUE yields IdSymbol of the
    /// AllowEditActivationName list, Globals.FALSE yields IdSymbol of the NoEditActivationName
    /// list, and any other term also yields the NoEditActivationName list through BindMarker.
    /// RejectIfTrue passes only TRUE and RejectIfFalse passes only FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeSelectedBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp testValue;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame;
      // Only getHead of the applied stream is used, so any further results of ResArrowSymbol do
      // not affect the choice.
      testValue =
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).
      apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
      // Tested first; a TRUE value returns here and the FALSE test never runs.
      newFrame = RejectIfTrue(testValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
      if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The frame from RejectIfTrue adds nothing, but the adjoin keeps the same pattern as the
        // other cases.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
        // Returns IdSymbol applied to the MappingEntry038 list, built on first use from
        // AllowEditActivationName and Compound.nil.
        return
        (
          env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry038 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry038 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AllowEditActivationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)
        );
      }
      else
      {
        // Runs only when the value is not TRUE; FALSE maps to the NoEditActivationName list held
        // in MappingEntry037.
        newFrame = RejectIfFalse(testValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
        if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
          return
          (
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry037 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry037 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NoEditActivationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)
          );
        }
        else
        {
          // BindMarker always returns a frame, so every value that is neither TRUE nor FALSE, such
          // as a variable reference, ends here with the same result as FALSE.
          newFrame = BindMarker(testValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
          if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead());
            return
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry037 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry037 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NoEditActivationName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)
            );
          }
          else
          {
            // Reached only if BindMarker's frame is the empty-stream object; signalled as
            // OutOfTheLanguageException carrying MatchCaseKey.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MatchCaseKey));
          }
        }
      }
    }
    /// <summary>
    /// Unconditional matcher for ComputeSelectedBranch's default case: binds OtherSymbol to expr on
    /// top of cframe and returns the extended frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe =
        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.OtherSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr)));
      return cframe;
    }
    /// <summary>
    /// Returns cframe unchanged when expr is equalp to Globals.FALSE and the empty stream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Returns cframe unchanged when expr is equalp to Globals.TRUE and the empty stream otherwise,
    /// so it passes exactly the value its name mentions.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Clause two's matcher: UnwrapSingleExpression does all structural checks, then label 10 adds
    /// ExpressionSymbol bound to the whole term in each resulting frame. Because that binding lives
    /// in the adjoined frame, the log branch of ifmethod reads the term through this frame rather
    /// than through apply's pattern match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
        UnwrapSingleExpression(exp,cframe,env,globals);
      // The GenericInternalFunction captures {exp, env, globals}; call's label 10 passes the whole
      // term, not an operand list, to BindExpressionVariable.
      return
        (
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          solutions
        ).
        flatmap
        (
          new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
           this
          ,10
          ,new object[]
          {
          exp,
          env,
          globals
          })
        );
    }
    /// <summary>
    /// Adds ExpressionSymbol bound to exp to the frame received from the stream and returns it; it
    /// has no test, so every frame from the structural match survives this step.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// Checks exp against CompoundAssignSymbol and passes the operand list from the check's result
    /// to EvaluateCompoundArguments; a null result ends clause two with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol))!= null)
      {
        return EvaluateCompoundArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the first operand with UnwrapOperandList, the clause-one shape, then for each frame
    /// continues with label 9 so that exactly one more operand is bound to ValueSymbol. Example:
    /// operands (target v) bind This, Component, Index and Locked from target and then Value = v;
    /// operands (target) or (target v w) fail at label 9.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapOperandList(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,9
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining operand and binds it to ValueSymbol; that term is what
    /// ComputeSelectedBranch applies ResArrowSymbol to.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks the assignment target against DotAtomSymbol and passes its operands to
    /// EvaluateOperands, which needs exactly two of them.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first operand must satisfy UnwrapArgumentList, the CallSymbol part; each resulting frame
    /// then goes through label 8, which binds exactly one more operand to LockedSymbol. An empty
    /// operand list returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapArgumentList(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,8
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the single remaining operand to LockedSymbol; an empty remainder or more than one term
    /// left returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LockedSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for CallSymbol and passes the operand list to EvaluateArgumentsFromList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))!= null)
      {
        return EvaluateArgumentsFromList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the called term with UnwrapOperandBody, then through label 7 requires exactly one
    /// argument of the ParamListSymbol form whose single entry becomes Index. A call with no
    /// operands fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapOperandBody(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,7
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining argument and matches it with UnwrapInnerExpression; it adds no
    /// binding itself, so its frame is whatever the ParamListSymbol match produces.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapInnerExpression(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for ParamListSymbol and binds its only operand through BindInnerVariable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapInnerExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))!= null)
      {
        return BindInnerVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the single parameter to IndexSymbol, which GridColumnName later converts with
    /// NumberToStringSymbol. A parameter list with zero or two entries fails the clause.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and passes the operands to EvaluateOperandBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapOperandBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateOperandBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first operand must match UnwrapValueExpression; label 6 then requires one more operand
    /// that is an IdentifierSymbol node holding exactly ItemKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapValueExpression(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,6
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining operand and checks it with UnwrapTypedExpression without
    /// binding anything.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapTypedExpression(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for IdentifierSymbol and hands its operands to ValidateTrailingExpression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapTypedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
      {
        return ValidateTrailingExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds with the frame unchanged only when the operand list is a single term equalp to
    /// ItemKey. Example: (ItemKey) passes; () and (ItemKey extra) fail, as does any single term
    /// other than ItemKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateTrailingExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and passes the operands to EvaluateValueList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapValueExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateValueList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds This and Component from the first operand through UnwrapNamedExpression, then label 5
    /// requires one more operand that is an IdentifierSymbol node holding exactly ColumnsKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateValueList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapNamedExpression(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,5
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining operand and checks it with UnwrapTypedValue; no binding is
    /// added here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessValueHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapTypedValue(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for IdentifierSymbol and passes its operands to ValidateNonTerminal.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapTypedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
      {
        return ValidateNonTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds with the frame unchanged only for a single operand equalp to ColumnsKey; any other
    /// count or value fails the clause.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateNonTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and hands the operands to BindPairVariables, the innermost step of
    /// clause two's target.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapNamedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return BindPairVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly two operands and binds them to ThisSymbol and ComponentSymbol in that
    /// order; DefineLocalBindings later applies DotAtomSymbol to both and AstToStringSymbol to
    /// Component. Example: (t c) gives This = t, Component = c; any other length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builder for clause one. Defines ComponentRef, FinalComponentName and GridColumnName in env
    /// exactly as DefineLocalBindings does, forcing each right after defining it, and in the same
    /// order because GridColumnName reads FinalComponentName. No LockedValue is computed, since
    /// clause one matches no assigned value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinedBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply
      (
        env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons
        (env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        ,null, globals
      )))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)))).forceAllSolutions();
      // IsDesignMode is flatmapped with an ifinternalfunction holding labels 92 and 91 and this
      // env; label 92 reads GridColumnName, so it must already be defined.
      return
      (
            (
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol)
            ).flatmap
            (
              new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
              92
              ,91
              ,this
              ,env
              ,globals
              ))
      );
    }
    /// <summary>
    /// Clause one's matcher: ExtractSourceArguments does every structural check, then label 4 adds
    /// ExpressionSymbol bound to the whole term in each matching frame. It accepts the same shape
    /// as clause two's assignment target, through its own parallel chain of methods with labels 0
    /// to 4.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
        ExtractSourceArguments(exp,cframe,env,globals);
      // The callback captures {exp, env, globals} so label 4 binds the whole term, not an operand
      // list.
      return
        (
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          solutions
        ).
        flatmap
        (
          new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
           this
          ,4
          ,new object[]
          {
          exp,
          env,
          globals
          })
        );
    }
    /// <summary>
    /// Adds ExpressionSymbol bound to exp to the frame from the stream and always succeeds; labels
    /// 91 and 93 read this binding when they build the log call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// Checks the whole term against DotAtomSymbol and passes its operand list to
    /// EvaluateSourceList; a null result fails clause one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSourceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateSourceList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first operand must be the CallSymbol part matched by UnwrapSourceOperands; label 3 then
    /// binds the single remaining operand to LockedSymbol. An empty operand list returns the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapSourceOperands(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,3
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the one remaining operand to LockedSymbol; zero or several remaining terms return the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourceOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LockedSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for CallSymbol and passes the operand list to EvaluateSourceOperands.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))!= null)
      {
        return EvaluateSourceOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the called term with UnwrapSourceBody, then label 2 requires exactly one argument of
    /// ParamListSymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapSourceBody(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,2
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining argument and matches it with UnwrapSourceInner; it adds no
    /// binding of its own.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSourceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapSourceInner(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for ParamListSymbol and binds its only operand through BindSourceInner.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceInner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))!= null)
      {
        return BindSourceInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the single parameter to IndexSymbol for GridColumnName; a parameter list of any other
    /// length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourceInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and passes the operands to EvaluateSourceBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateSourceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first operand must match UnwrapSourceValue; label 1 then requires one more operand that
    /// is an IdentifierSymbol node holding ItemKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapSourceValue(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,1
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining operand and checks it with UnwrapSourceTyped without binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSourceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapSourceTyped(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for IdentifierSymbol and hands its operands to ValidateSourceTerminal.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceTyped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
      {
        return ValidateSourceTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds with the frame unchanged only for a single operand equalp to ItemKey, as
    /// ValidateTrailingExpression does for clause two.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSourceTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and passes the operands to EvaluateSourceValues.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return EvaluateSourceValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds This and Component from the first operand through UnwrapSourceNamed, then label 0
    /// requires one more operand that is an IdentifierSymbol node holding ColumnsKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions =
          UnwrapSourceNamed(exp.car,cframe,env,globals);
        return
          solutions.
          flatmap
          (
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
             this
            ,0
            ,new object[]
            {
            exp.cdr,
            env,
            globals
            }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Accepts exactly one remaining operand and checks it with UnwrapSourceTypedValue; nothing is
    /// bound here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSourceValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return UnwrapSourceTypedValue(exp.car,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for IdentifierSymbol and passes its operands to ValidateSourceLeaf.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceTypedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
      {
        return ValidateSourceLeaf(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds with the frame unchanged only for a single operand equalp to ColumnsKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSourceLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Checks for DotAtomSymbol and hands the operands to BindSourcePairVariables, the innermost
    /// step of clause one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapSourceNamed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched;
      if((matched = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
      {
        return BindSourcePairVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr,cframe,env,globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly two operands and binds them to ThisSymbol and ComponentSymbol in order,
    /// which ApplyDefinedBindings and label 92 read. Example: (t c) gives This = t, Component = c;
    /// (t) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourcePairVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
    /// above: label picks the step, state holds the values captured when the object was created,
    /// and arg is the stream element being continued. Labels 0 to 11 read state as {operands or
    /// term, env, globals} and use arg as the frame; labels 12 and 13 read all four values,
    /// including the frame, from state and ignore arg. An unlisted label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label)
    {
      // Label 13 is the deferred ZeroValue test created in InterleaveAlternative.
      case 13:
        result =  RejectIfEqualNotFalse(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      // Label 12 is the deferred MinusOneValue test created in InterleaveConsequent.
      case  12:
        result =  RejectMismatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      // Label 11 continues EvaluateArgumentList: the remaining operands must be exactly the value
      // bound to Z.
      case  11:
        result =  BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      // Label 10 continues EvaluateWithAlternatives; state[0] is the whole clause-two term.
      case  10:
        result =  BindExpressionVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      // Labels 9 to 5 continue clause two's chain from EvaluateCompoundArguments down to
      // EvaluateValueList.
      case  9:
        result =  BindHeadVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  8:
        result =  BindOperatorVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  7:
        result =  ProcessSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  6:
        result =  ProcessOperandHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  5:
        result =  ProcessValueHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      // Label 4 continues EvaluateSourceExpression; state[0] is the whole clause-one term.
      case  4:
        result =  BindSourceExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      // Labels 3 to 0 continue clause one's chain from EvaluateSourceList down to
      // EvaluateSourceValues.
      case  3:
        result =  BindSourceOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  2:
        result =  ProcessSourceOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  1:
        result =  ProcessSourceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case  0:
        result =  ProcessSourceValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),
                            ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                            ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
    }
    // Stays null for any label not listed above.
    return result;
    }
    /// <summary>
    /// Builders reached through the ifinternalfunction objects of DefineLocalBindings (labels 94
    /// and 93) and ApplyDefinedBindings (labels 92 and 91), evaluated in the env stored in that
    /// object. Labels 93 and 91 build the same LogWasNotUpgradedSymbol call on LockedKey and
    /// Expression. Label 94 assigns LockedValue to a target, and label 92 returns that same target
    /// without an assignment. Any other label gives null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label)
    {
      case  93:
        // Same call as clause five in EvaluateClauses; Expression here is the binding made by
        // BindExpressionVariable for clause two.
        result =  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.LockedKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        break;
      case  94:
        // The target is DotSymbol applied to (DotSymbol applied to ResArrowSymbol of This and
        // IdSymbol of GridColumnName) and IdSymbol of the CellActivationKey list; AssignSymbol
        // pairs that target with LockedValue.
        result =  
        (
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ,null, globals
                  ).crossCons
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                    (
                      env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                      ,null, globals
                    ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                  )
                  ,null, globals
                ).crossCons
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                  (
                    (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                  ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
                ,null, globals
              ).crossCons
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LockedValueSymbol).crossCons
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
              )
              ,null, globals
            )
          );
        break;
      case  91:
        // Same log call as label 93; Expression here comes from BindSourceExpression for clause
        // one.
        result =  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.LockedKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        break;
      case  92:
        // Same two-level DotSymbol target as label 94 without the AssignSymbol wrapper, since
        // clause one has no assigned value; LockedValue is not read here.
        result =  
        (
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
            (
              env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                  ,null, globals
                ).crossCons
                (
                  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                  (
                    env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ,null, globals
                  ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
                ,null, globals
              ).crossCons
              (
                env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply
                (
                  (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellActivationKey,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals
                ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
              )
              ,null, globals
            )
          );
        break;
      }
      return result;
    }
  }
}
