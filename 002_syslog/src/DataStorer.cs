/*
 * Contract that checks a sequence of string arrays and answers with a bool.
 */
using System.Collections.Generic;

public interface DataStorer {
    bool Validate(System.Collections.Generic.IEnumerable<string[]> items);
}
