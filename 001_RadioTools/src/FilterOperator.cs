/// <summary>
/// Lists the operators a filter can use: logical combinators, constants, comparisons, text tests
/// and membership tests.
/// </summary>
internal enum FilterOperator
{
    And,
    Or,
    Not,

    True,
    False,

    IsEqualTo,
    IsNotEqualTo,

    IsLessThan,
    IsLessThanOrEqualTo,

    IsGreaterThan,
    IsGreaterThanOrEqualTo,

    Contains,
    StartsWith,
    EndsWith,
    Matches,
    MatchesCidr,

    ContainsValue,
    IsIn
}
