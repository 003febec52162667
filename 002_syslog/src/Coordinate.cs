public struct Coordinate
{
	private readonly double coordX;

	private readonly double coordY;

	public static readonly Coordinate Zero = new Coordinate(0.0, 0.0);

	/// <summary>
	/// Latitude is stored as X and longitude as Y.
	/// </summary>
	public Coordinate(double latitude, double longitude)
	{
		coordX = latitude;
		coordY = longitude;
	}

	public double GetCoordX()
	{
		return coordX;
	}

	public double GetCoordY()
	{
		return coordY;
	}

	/// <summary>
	/// Only the exact point (0, 0) counts as zero, so that point is shown as "(Not Set)" rather
	/// than a real position.
	/// </summary>
	public bool IsZero()
	{
		if (GetCoordX() == 0.0)
		{
			return GetCoordY() == 0.0;
		}
		return false;
	}

	public override string ToString()
	{
		if (IsZero())
		{
			return "(Not Set)";
		}
		return $"{GetCoordX()}, {GetCoordY()}";
	}
}
