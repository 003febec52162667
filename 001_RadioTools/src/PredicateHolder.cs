using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Predicates;
internal sealed class PredicateHolder {
    private IPredicate[] predicates;
    /// <summary>
    /// Initializes a new instance of the <see cref="PredicateHolder"/> class.
    /// </summary>
    public PredicateHolder()
    {
    }

    /// <summary>
    /// gets the predicates.
    /// </summary>
    public IPredicate[] GetPredicates()
    {
      // Returns the stored array itself, or null before SetPredicates. Changing its elements
      // changes what later calls return.
      return this.predicates;
    }

    /// <summary>
    /// sets the predicates
    /// </summary>
    public void SetPredicates(IPredicate[] @value)
    {
      this.predicates = value;
    }
}
