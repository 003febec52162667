namespace JALVATRA.RadioTools.Navigation
{
	/// <summary>Enumeration of the cardinal directions used to express the hemisphere of a position.</summary>
	public enum Cardinal : uint
	{
		/// <summary>
		/// The underlying type is uint with explicit values, so a stored number maps back to the
		/// same direction.
		/// </summary>
		North = 0,
		South = 1,
		East = 2,
		West = 3,

		/// <summary>Short names of the same directions.</summary>
		N = North,
		S = South,
		E = East,
		W = West
	}
}
