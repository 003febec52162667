namespace JALVATRA.RadioTools.Predicates
{
	/// <summary>
	/// Encapsulates a conditional statement that can be evaluated.
	/// </summary>
	public interface IPredicate
	{
		/// <summary>
		/// Performs and evaluation of the conditional statement.
		/// </summary>
		/// <param name="context">The runtime context containing access to provided
		/// variables and query results.  Evaluation may add items to the context,
		/// but it should not modify an existing instance.  Instead, the context will be
		/// duplicated where necessary.</param>
		/// <returns>Evaluation </returns>
		EvaluationResult Evaluate(RuntimeContext context);
	}
}
